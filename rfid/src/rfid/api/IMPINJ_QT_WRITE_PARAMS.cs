/*
 * Native write parameters that embed the control-data block by value after the password and the
 * one-byte qtPersist field.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct IMPINJ_QT_WRITE_PARAMS
	{
		public uint accessPassword;

		public byte qtPersist;

		public IMPINJ_QT_DATA qtData;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public IntPtr[] reserved;
	}
}
