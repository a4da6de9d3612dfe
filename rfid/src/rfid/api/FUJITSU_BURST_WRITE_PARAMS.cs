/*
 * Native burst-write parameters. The data pointer carries no length, so burstWriteDataLength must
 * describe the buffer. The pointer sits at offset 8 and the length at 16 on 64-bit, or at 12 on
 * 32-bit.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct FUJITSU_BURST_WRITE_PARAMS
	{
		public MEMORY_BANK memoryBank;

		public ushort byteOffset;

		public IntPtr pBurstWriteData;

		public ushort burstWriteDataLength;

		public uint accessPassword;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public IntPtr[] reserved;
	}
}
