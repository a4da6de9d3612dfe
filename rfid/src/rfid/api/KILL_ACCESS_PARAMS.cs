/*
 * Native kill parameters: a 32-bit password followed by four reserved pointer-sized slots.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct KILL_ACCESS_PARAMS
	{
		public uint kilPassword;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public IntPtr[] reserved;
	}
}
