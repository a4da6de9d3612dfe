/*
 * Native login record with three inline 260-character strings whose byte width follows
 * CharSet.Auto; a longer string is truncated when marshaled.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{    
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	internal struct LOGIN_INFO
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
		public string hostName;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
		public string userName;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
		public string password;

		public RFID_VERSION version;

		/// <summary>
		/// forceLogin and the three reserved1 bytes together fill four bytes. reserved1 must hold
		/// exactly three elements, or marshaling fails.
		/// </summary>
		public byte forceLogin;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public byte[] reserved1;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public IntPtr[] reserved;
	}
}
