/*
 * Native handheld-trigger event payload: the event type followed by four pointer-sized reserved
 * slots.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct HANDHELD_TRIGGER_EVENT_DATA
	{
		public HANDHELD_TRIGGER_EVENT_TYPE eventInfo;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public IntPtr[] reserved;
	}
}
