/*
 * Two 32-bit counters of allocated and used memory; TAG_DATA carries one as its first field.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct STRUCT_INFO // Size: 8 bytes
    {
        public UInt32 memoryAllocated; // 4 bytes
        public UInt32 memoryUsed;  // 4 bytes
    }
}
