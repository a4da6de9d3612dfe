using System;

namespace Zebra.NGE.API
{
    /// <summary>
    /// Frame types (16 bit) of the reports the module sends. Every type other than 0x0801 and
    /// 0x0811 is routed to the async queue.
    /// </summary>
    internal enum OID_T : ushort
    {
        /// <summary>Run summary; the same number as NGEConstants.NGE_PKT_PER_RADIO_START.</summary>
        MSG_OID_INVENTORY_START_STATUS = 0x0006,
        MSG_OID_TAG_INVENTORY = 0x0010,
        MSG_OID_TAG_INVENTORY_BRAND = 0x0011,
        MSG_OID_TAG_INVENTORY_LPC = 0x0012,
        MSG_OID_TAG_INVENTORY_BRAND_LPC = 0x0013,
        MSG_OID_TAG_ACCESS = 0x0020,
        MSG_OID_RSP_GPIO = 0x0030,
        MSG_OID_ANTENNA_CONNECTED_EVENT = 0x0040,
        MSG_OID_POWER_TEMPERATURE_EVENT2 = 0x0041,
        MSG_OID_PA_EVT_TEMPERATURE_CRITICAL = 0x0050,
        MSG_OID_PA_EVT_TEMPERATURE_HIGH = 0x0051,
        MSG_OID_PA_EVT_TEMPERATURE_LOW = 0x0052,
        MSG_OID_TEMP_EVT_TEMPERATURE_CRITICAL = 0x0053,
        MSG_OID_TEMP_EVT_TEMPERATURE_HIGH = 0x0054,
        MSG_OID_TEMP_EVT_TEMPERATURE_LOW = 0x0055,
        /// <summary>GET response (sync queue).</summary>
        MSG_OID_GET_PARAM = 0x0811
    }
}
