/*
 * Sequential-layout settings for three tag events (new, invisible, and back to visibility), each
 * pairing a report trigger with a moderated timeout in milliseconds.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct TAG_EVENT_REPORT_INFO
    {
        public TAG_EVENT_REPORT_TRIGGER reportNewTagEvent;
        /// <summary>
        /// UInt16 caps each timeout at 65535 ms, just over 65 seconds.
        /// </summary>
        public UInt16 newTagEventModeratedTimeoutMilliseconds;
        public TAG_EVENT_REPORT_TRIGGER reportTagInvisibleEvent;
        public UInt16 tagInvisibleEventModeratedTimeoutMilliseconds;
        public TAG_EVENT_REPORT_TRIGGER reportTagBackToVisibilityEvent;
        public UInt16 tagBackToVisibilityModeratedTimeoutMilliseconds;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public IntPtr[] reserved;
    }
}
