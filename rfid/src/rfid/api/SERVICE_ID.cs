/*
 * Identifies a service kind: RM as zero, LLRP server as one.
 */
namespace rfid.api
{
    public enum SERVICE_ID
    {
        RM,
        LLRP_SERVER
    }
}
