/*
 * Public enum whose one named value, IMMEDIATE, is zero and so the default.
 */
namespace rfid.api
{
    public enum RFSURVEY_EVENT_REPORT_TRIGGER
    {
        IMMEDIATE = 0
    }
}
