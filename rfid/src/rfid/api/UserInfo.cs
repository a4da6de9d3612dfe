/*
 * Declares an empty public class in rfid.api, with no fields or methods.
 */
namespace rfid.api
{
    public class UserInfo
    {
    }
}
