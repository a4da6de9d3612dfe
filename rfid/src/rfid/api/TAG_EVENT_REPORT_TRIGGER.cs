/*
 * When an event is reported: never (zero), immediately, or moderated.
 */
namespace rfid.api
{
    public enum TAG_EVENT_REPORT_TRIGGER
    {
        NEVER,
        IMMEDIATE,
        MODERATED
    }
}
