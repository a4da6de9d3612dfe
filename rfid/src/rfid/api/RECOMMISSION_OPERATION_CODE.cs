/*
 * Public enum whose one named value, RECOMMISSION_DISABLE_PASSWORD, is zero and so the default.
 */
namespace rfid.api
{
    public enum RECOMMISSION_OPERATION_CODE
    {
        RECOMMISSION_DISABLE_PASSWORD = 0
    }
}
