/*
 * Native read parameters: a password followed by four reserved slots. The marshaler copies the
 * internal field just as it copies public ones.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct IMPINJ_QT_READ_PARAMS
	{
		internal uint accessPassword;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public IntPtr[] reserved;
	}
}
