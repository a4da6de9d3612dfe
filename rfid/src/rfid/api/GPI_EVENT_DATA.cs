/*
 * Native GPI event payload: a port number, one byte of event information, then four reserved
 * pointer-sized slots.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct GPI_EVENT_DATA
	{
		public ushort port;

		public byte eventInfo;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public IntPtr[] reserved;
	}
}
