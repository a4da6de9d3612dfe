/*
 * Native-layout event payload: a disconnection type followed by four pointer-sized reserved slots.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct DISCONNECTION_EVENT_DATA
	{
		public DISCONNECTION_EVENT_TYPE eventInfo;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public IntPtr[] lpReserved;
	}
}
