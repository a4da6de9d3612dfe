/*
 * Public enum whose one named value, NON_SECURE, is zero and so the default.
 */
namespace rfid.api
{
    public enum SECURE_MODE
    {
        NON_SECURE = 0
    }
}
