/*
 * Native word-lock change parameters: an int-sized memory bank at 0, a ushort offset at 4, the two
 * byte fields at 6 and 7, the password at 8, then reserved slots from offset 16 on 64-bit or 12 on
 * 32-bit.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct FUJITSU_CHANGE_WORDLOCK_PARAMS
	{
		public MEMORY_BANK memoryBankName;

		public ushort byteOffset;

		public byte payloadAction;

		public byte payloadMask;

		public uint blockGroupPassword;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public IntPtr[] reserved;
	}
}
