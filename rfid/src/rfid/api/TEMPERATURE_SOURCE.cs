/*
 * Temperature source: ambient (0) or PA (1), values set explicitly.
 */
namespace rfid.api
{
    public enum TEMPERATURE_SOURCE
    {
        AMBIENT = 0,
        PA = 1
    }
}
