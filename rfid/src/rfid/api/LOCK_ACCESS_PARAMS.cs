/*
 * Native lock parameters: five inline LOCK_PRIVILEGE slots, the same count as LOCK_DATA_FIELD's
 * values 0 to 4, then the password and the reserved slots. The privilege array must hold exactly
 * five elements, or marshaling fails.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct LOCK_ACCESS_PARAMS
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
		public LOCK_PRIVILEGE[] privilege;

		public uint accessPassword;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public IntPtr[] reserved;
	}
}
