/*
 * Native block-lock read parameters: one byte, then two reserved uints at offset 4, for 12 bytes
 * on every platform.
 */
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct FUJITSU_READ_BLOCKLOCK_PARAMS
	{
		public byte blockGroupOffset;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public uint[] reserved;
	}
}
