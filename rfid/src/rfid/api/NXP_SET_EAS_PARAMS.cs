/*
 * Native EAS-state parameters: the password, the one-byte EASState at offset 4, then four reserved
 * slots.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct NXP_SET_EAS_PARAMS
	{
		public uint accessPassword;

		public byte EASState;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public IntPtr[] reserved;
	}
}
