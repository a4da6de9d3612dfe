/*
 * First-seen and last-seen times as SYSTEMTIME calendar values, the calendar-form counterpart of
 * UP_TIME.
 */
using System.Runtime.InteropServices;

namespace rfid.api
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct UTC_TIME // Size: 32 bytes
    {
        public SYSTEMTIME firstSeenTimeStamp; // 16 bytes
        public SYSTEMTIME lastSeenTimeStamp; // 16 bytes
    }
}
