/*
 * Zone ID plus a zone name stored inline in a fixed 260-character buffer.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal struct TAG_ZONE_INFO
    {
        public UInt16 zoneID;
        /// <summary>
        /// ByValTStr of 260 includes the terminating null, so at most 259 characters survive;
        /// longer names are truncated when marshaled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public String zoneName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public IntPtr[] reserved;

    }
}
