using System;

namespace Zebra.NGE.API
{
    /// <summary>
    /// Parameter IDs NGEApi sets or reads itself. Each equals the NGEConstants / Parameters ID of
    /// the same parameter.
    /// </summary>
    internal enum Api_IDs : ushort
    {
        GET_RELEASE_VERSION = 0x0001,
        ACCESS_OPERATION = 0x0300,
        ACCESS_CRITERIA = 0x0380,
        OLIO = 0x0400,
        TAG_REPORT_FILTER_RSSI = 0x10FD
    }
}
