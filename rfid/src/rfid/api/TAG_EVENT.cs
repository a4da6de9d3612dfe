/*
 * Tag visibility event kinds, with UNKNOWN_STATE as zero and NONE last.
 */
namespace rfid.api
{
    public enum TAG_EVENT
    {
        UNKNOWN_STATE,
        NEW_TAG_VISIBLE,
        TAG_NOT_VISIBLE,
        TAG_BACK_TO_VISIBILITY,
        NONE
    }
}
