using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
    /// <summary>
    /// Inline zone name followed by per-antenna and zone-wide configuration pointers.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal struct ZONE_CONFIG
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public String zoneName; // Zone name
        /// <summary>
        /// Number of ANTENNA_CONFIG entries at lpAntennaConfigurarations.
        /// </summary>
        public UInt32 antennaCount; // Antenna count 
        public IntPtr lpAntennaConfigurarations; // Antenna Configurations specified in ANTENNA_CONFIG structure (one per antenna)
        public IntPtr lpzoneGlobalAntennaConfig; // Global Antenna Configurations specified in ANTENNA_CONFIG structure. The parameters specified in the single ANTENNA_CONFIG are interpreted as zone level settings to be applied to all antennas in the zone
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public IntPtr[] reserved;
    }
}
