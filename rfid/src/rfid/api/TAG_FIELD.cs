/*
 * Bit flags choosing tag fields, one bit each, combined with bitwise OR.
 */
using System;

namespace rfid.api
{
    [Flags]
    public enum TAG_FIELD
    {
        ANTENNA_ID = 1 << 0,
        FIRST_SEEN_TIME_STAMP = 1 << 1,
        LAST_SEEN_TIME_STAMP = 1 << 2,
        PEAK_RSSI = 1 << 3,
        TAG_SEEN_COUNT = 1 << 4,
        PC = 1 << 5,
        XPC = 1 << 6,
        CRC = 1 << 7,
        CHANNEL_INDEX = 1 << 8,
        PHYSICAL_PORT = 1 << 9,
        ZONE_ID = 1 << 10,
        ZONE_NAME = 1 << 11,
        PHASE_INFO = 1 << 12,
        /// <summary>
        /// (1 &lt;&lt; 13) - 1 is 8191, setting bits 0 to 12, exactly every flag above; it fits the
        /// 16-bit tagFields of TAG_STORAGE_SETTINGS.
        /// </summary>
        ALL_TAG_FIELDS = (1 << 13) - 1,
    }
}
