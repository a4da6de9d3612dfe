using System.Runtime.InteropServices;

namespace rfid.api
{
	/// <summary>
	/// Generic description of a result code, in a fixed 260-character buffer like ERROR_INFO.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	internal struct ERROR_DESC
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
		public string statusDesc;
	}
}
