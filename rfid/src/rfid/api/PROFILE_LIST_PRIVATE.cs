/*
 * Native profile list: a count, all names in one inline 5220-character string whose width follows
 * CharSet.Auto, the active index and four reserved slots.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	internal struct PROFILE_LIST_PRIVATE
	{
		public ushort numProfiles;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5220)]
		public string ProfileNamesList;

		public ushort activeProfileIndex;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public IntPtr[] reserved;
	}
}
