/*
 * Native block-lock change parameters whose reserved array holds two uints rather than pointers,
 * so the struct is 20 bytes on every platform, with fields at offsets 0, 2, 4, 8 and 12.
 */
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct FUJITSU_CHANGE_BLOCKLOCK_PARAMS
	{
		public byte blockGroupOffset;

		public ushort payloadAction;

		public ushort payloadMask;

		public uint blockGroupPassword;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public uint[] reserved;
	}
}
