/*
 * Native write-lock parameters without a password: a byte, a ushort at offset 2, then reserved
 * slots from offset 8 on 64-bit or 4 on 32-bit.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct FUJITSU_AREA_WRITELOCK_WOPASSWORD_PARAMS
	{
		public byte areaGroupOffset;

		public ushort payloadAction;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public IntPtr[] reserved;
	}
}
