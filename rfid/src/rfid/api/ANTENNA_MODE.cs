/*
 * Public enumeration ANTENNA_MODE, declared in the rfid.api namespace.
 */
namespace rfid.api
{
    public enum ANTENNA_MODE
    {
    }
}
