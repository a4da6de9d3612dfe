/*
 * SL flag choice: asserted, deasserted, or all, numbered 0 to 2.
 */
namespace rfid.api
{
    public enum SL_FLAG
    {
        SL_FLAG_ASSERTED,
        SL_FLAG_DEASSERTED,
        SL_ALL
    }
}
