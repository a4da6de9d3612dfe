/*
 * Native area read-lock parameters. Default alignment puts the ushorts at offsets 2 and 4 and the
 * password at 8, for 32 bytes on 64-bit and 20 bytes on 32-bit.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct FUJITSU_AREA_READLOCK_PARAMS
	{
		public byte areaGroupOffset;

		public ushort payloadAction;

		public ushort payloadMask;

		public uint areaGroupPassword;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public IntPtr[] reserved;
	}
}
