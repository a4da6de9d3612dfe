/*
 * Native connection settings: the isClient byte, the port, an inline 260-character host string
 * whose width follows CharSet.Auto, the pSecureModeConfig pointer and six reserved slots.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	internal struct LLRP_CONNECTION_CONFIG
	{
		public byte isClient;

		public uint port;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
		public string hostServerIP;

		public IntPtr pSecureModeConfig;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public IntPtr[] reserved;
	}
}
