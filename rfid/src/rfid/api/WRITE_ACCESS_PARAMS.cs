/*
 * Sequential-layout write request: memory bank, offset, pointer to data with its length, and the
 * access password used for the write.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct WRITE_ACCESS_PARAMS
    {
        public MEMORY_BANK memoryBank; // 4 bytes
        /// <summary>
        /// offset and length are 16-bit, so each tops out at 65535.
        /// </summary>
        public UInt16 offset; // 2 bytes
        public IntPtr pWriteData; // 4 bytes
        public UInt16 length; // 2 bytes
        public UInt32 accessPassword; // 4 bytes
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public IntPtr[] reserved; // 16 bytes
    }
}
