using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
    /// <summary>
    /// Header for an array of numEntries entries at pTablesEntries.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct UHF_RF_MODE_TABLE // 8 bytes
    {
        /// <summary>
        /// protocolID selects which air protocol the entries belong to.
        /// </summary>
        public UInt16 protocolID; // 2 bytes
        public UInt16 numEntries; // 2 bytes
        public IntPtr pTablesEntries; // 4 bytes (Current table entry)
    }
}
