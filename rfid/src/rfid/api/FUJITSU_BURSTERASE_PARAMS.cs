/*
 * Native burst-erase parameters: an int-sized memory bank at 0, two ushorts at 4 and 6, and the
 * password at 8, for 32 bytes on 64-bit and 20 bytes on 32-bit.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct FUJITSU_BURSTERASE_PARAMS
	{
		public MEMORY_BANK memoryBank;

		public ushort byteOffset;

		public ushort burstEraseLength;

		public uint accessPassword;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public IntPtr[] reserved;
	}
}
