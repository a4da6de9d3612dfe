/*
 * Sequential-layout match pattern: memory bank, starting bit offset, and pointers to pattern and
 * mask bytes with their lengths.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct TAG_PATTERN
    {
        public MEMORY_BANK memoryBank;
        public UInt16 bitOffset;
        public IntPtr pTagPattern;
        /// <summary>
        /// Counts are in bits, not bytes: a 96-bit pattern needs 12 bytes behind pTagPattern.
        /// </summary>
        public UInt16 tagPatternBitCount;
        public IntPtr pTagMask;// tag mask required only for state-aware operations
        public UInt16 tagMaskBitCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public IntPtr[] reserved;
    }
}
