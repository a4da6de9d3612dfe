using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
    /// <summary>
    /// Field order matches the native trigger block. The start and stop triggers are embedded by
    /// value.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct TRIGGER_INFO // Size: 40 bytes
    {
        [MarshalAs(UnmanagedType.Struct)]
        public START_TRIGGER startTrigger; // 12 bytes
        [MarshalAs(UnmanagedType.Struct)]
        public STOP_TRIGGER stopTrigger;  // 12 bytes
        /// <summary>
        /// Plain UInt32 rather than an enum, so the raw value is passed through unchecked.
        /// </summary>
        public UInt32 tagReportTrigger; // 4 bytes
        /// <summary>
        /// Read only when tagReportTrigger is 1. With any other value this pointer is not used.
        /// </summary>
        public IntPtr lpTagEventReportInfo; // 4 bytes (TAG_EVENT_REPORT_INFO structure to be allocated by RM host). Used only when tagReportTrigger is set to 1 - TAG_REPORT_TRIGGER_ON_EVENT
        public IntPtr lpReportTriggers; // 4 bytes (REPORT_TRIGGERS structure to be allocated by RM host)
        /// <summary>
        /// Two reserved pointer slots. Keep the count so the size does not change.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public IntPtr[] reserved;
    }
}
