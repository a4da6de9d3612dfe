/*
 * Sequential-layout temperature alarm: which source reported, the current reading as an unsigned
 * 16-bit value, and the alarm level.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct TEMPERATURE_ALARM_DATA
    {
        public TEMPERATURE_SOURCE sourceName;
        public UInt16 currentTemperature;
        public ALARM_LEVEL alarmLevel;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public IntPtr[] reserved;
    }
}
