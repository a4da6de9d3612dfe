/*
 * Count n plus a millisecond timeout; sequential layout pads two bytes after the 16-bit n.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct TRIGGER_WITH_TIMEOUT
    {
        public UInt16 n;
        public UInt32 timeoutMilliseconds;
    }
}
