/*
 * Spectral mask indicator with UNKNOWN as zero, then SI, MI and DI.
 */
namespace rfid.api
{
    public enum SPECTRAL_MASK_INDICATOR
    {
        SMI_UNKNOWN,
        SMI_SI,
        SMI_MI,
        SMI_DI
    }
}
