/*
 * Native reset-read-protect parameters: a 32-bit password then four reserved slots, the same
 * layout as the read-protect block.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct NXP_RESET_READ_PROTECT_PARAMS
	{
		public uint accessPassword;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public IntPtr[] reserved;
	}
}
