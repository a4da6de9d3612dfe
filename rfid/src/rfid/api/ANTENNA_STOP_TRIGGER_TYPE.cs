/*
 * Public enumeration ANTENNA_STOP_TRIGGER_TYPE, declared in the rfid.api namespace.
 */
namespace rfid.api
{
    public enum ANTENNA_STOP_TRIGGER_TYPE
    {
    }
}
