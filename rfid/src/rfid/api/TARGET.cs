/*
 * Target flag: SL as zero, then the inventoried state for sessions S0 to S3.
 */
namespace rfid.api
{
    public enum TARGET
    {
        TARGET_SL,
        TARGET_INVENTORIED_STATE_S0,
        TARGET_INVENTORIED_STATE_S1,
        TARGET_INVENTORIED_STATE_S2,
        TARGET_INVENTORIED_STATE_S3
    }
}
