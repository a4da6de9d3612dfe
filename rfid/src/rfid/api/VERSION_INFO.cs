/*
 * Marshals a native version record holding one DLL version string inline as a fixed 260-character
 * buffer.
 */
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	internal struct VERSION_INFO
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
		public string dllVersion;
	}
}
