/*
 * Native block that holds only 32 reserved pointer slots: 256 bytes on 64-bit and 128 bytes on
 * 32-bit.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct PER_ANTENNA_RECEIVE_SENSITIVITY_RANGE
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
		public IntPtr[] reserved;
	}
}
