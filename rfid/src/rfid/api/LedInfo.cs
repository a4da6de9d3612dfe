/*
 * Public class LedInfo, declared in the rfid.api namespace.
 */
namespace rfid.api
{
    public class LedInfo
    {
    }
}
