/*
 * Numbers hardware models; values 0 to 6 run consecutively, then there is a gap.
 */
namespace rfid.api.NGEAPIAdapter
{
    internal enum HardwareId
    {
        HARDWARE_ID_THREDBO = 0,
        HARDWARE_ID_FX7500,
        HARDWARE_ID_FX7500_4_PORT,
        HARDWARE_ID_FX7500_2_PORT,
        HARDWARE_ID_SUPERAP_8_PORT,
        HARDWARE_ID_FX9600_8_PORT,
        HARDWARE_ID_FX9600_4_PORT,
        /// <summary>
        /// The explicit 12 leaves 7 to 11 unused, and PIXIE follows as 13.
        /// </summary>
        HARDWARE_ID_AAR_1_5 = 12,
        HARDWARE_ID_PIXIE
    }
}
