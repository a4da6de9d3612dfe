/*
 * Native location record: LOCATION_INFO_VALUE embedded by value, followed by four reserved pointer
 * slots.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct LOCATION_INFO
	{
		public LOCATION_INFO_VALUE value;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public IntPtr[] reserved;
	}
}
