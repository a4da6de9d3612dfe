/*
 * Native group-password change parameters: a byte at 0, passwords at 4 and 8, then reserved
 * pointers from offset 16 on 64-bit or 12 on 32-bit, for 32 or 20 bytes in total.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct FUJITSU_CHANGE_BLOCK_OR_AREA_GROUPPASSWORD_PARAMS
	{
		public byte blockOrAreaGroupOffset;

		public uint newPassword;

		public uint currentPassword;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public IntPtr[] reserved;
	}
}
