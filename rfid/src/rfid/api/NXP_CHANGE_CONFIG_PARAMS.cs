/*
 * Native configuration-change parameters: a 32-bit password, a 16-bit configuration word, then
 * four reserved pointer-sized slots.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct NXP_CHANGE_CONFIG_PARAMS
	{
		public uint accessPassword;

		public ushort ChangeConfigWord;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public IntPtr[] reserved;
	}
}
