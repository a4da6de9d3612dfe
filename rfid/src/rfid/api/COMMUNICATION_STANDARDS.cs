/*
 * Internal enumeration, visible only inside this assembly's rfid.api namespace.
 */
namespace rfid.api
{
    internal enum COMMUNICATION_STANDARDS
    {
    }
}
