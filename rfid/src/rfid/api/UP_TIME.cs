/*
 * First-seen and last-seen times as unsigned 64-bit numbers rather than calendar fields, unlike
 * UTC_TIME.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct UP_TIME // Size: 16 bytes
    {
        public UInt64 firstSeenTimeStamp; // 8 bytes
        public UInt64 lastSeenTimeStamp; //8 bytes
    }
}
