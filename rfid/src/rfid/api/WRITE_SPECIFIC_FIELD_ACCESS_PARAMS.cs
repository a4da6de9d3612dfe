/*
 * Write request holding only a data pointer, its length and the access password; unlike
 * WRITE_ACCESS_PARAMS it has no memory bank or offset.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct WRITE_SPECIFIC_FIELD_ACCESS_PARAMS // Size: 28 bytes
    {
        public IntPtr pWriteData; // 4 bytes
        public UInt16 length; // 2 bytes
        public UInt32 accessPassword; // 4 bytes
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public IntPtr[] reserved; // 16 bytes
    }
}
