using System;

namespace Zebra.NGE.API
{
    /// <summary>
    /// Antenna event kinds reported by the module.
    /// </summary>
    public enum ANTENNA_EVENT_TYPE
    {
        ANTENNA_DISCONNECTED = 0,
        ANTENNA_CONNECTED = 1
    }
}
