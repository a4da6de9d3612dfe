/*
 * How an operation starts: immediately, periodically, on GPI, or by handheld trigger.
 */
namespace rfid.api
{
    public enum START_TRIGGER_TYPE
    {
        START_TRIGGER_TYPE_IMMEDIATE,
        START_TRIGGER_TYPE_PERIODIC,
        START_TRIGGER_TYPE_GPI,
        START_TRIGGER_TYPE_HANDHELD
    }
}
