/*
 * A count plus a pointer to unmanaged memory holding numValues power entries.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct TRANSMIT_POWER_LEVEL_TABLE
    {
        public UInt16 numValues;
        public IntPtr pPowerValueList;
    }
}
