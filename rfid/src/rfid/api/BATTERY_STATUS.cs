/*
 * Public enumeration BATTERY_STATUS, exposed to callers of the rfid.api namespace.
 */
namespace rfid.api
{
    public enum BATTERY_STATUS
    {
    }
}
