/*
 * Native read-protect parameters: a 32-bit password followed by four reserved slots.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct NXP_READ_PROTECT_PARAMS
	{
		public uint accessPassword;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public IntPtr[] reserved;
	}
}
