/*
 * Truncate choice: unspecified (zero), do not truncate, or truncate.
 */
namespace rfid.api
{
    public enum TRUNCATE_ACTION
    {
        TRUNCATE_ACTION_UNSPECIFIED,
        TRUNCATE_ACTION_DO_NOT_TRUNCATE,
        TRUNCATE_ACTION_TRUNCATE
    }
}
