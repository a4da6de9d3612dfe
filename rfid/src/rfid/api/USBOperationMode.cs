/*
 * Declares an empty public class in rfid.api, with no fields, methods or state.
 */
namespace rfid.api
{
    public class USBOperationMode
    {
    }
}
