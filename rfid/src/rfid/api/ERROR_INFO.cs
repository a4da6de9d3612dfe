/*
 * Native-layout error record holding a timestamp, a status code and two inline 260-character text
 * fields whose byte width follows CharSet.Auto.
 */
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	internal struct ERROR_INFO
	{
		[MarshalAs(UnmanagedType.Struct)]
		public SYSTEMTIME errorTimeStamp;

		public RFIDResults rfidStatusCode;

		/// <summary>
		/// ByValTStr truncates a longer managed string when the record is marshaled to native
		/// memory.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
		public string statusDesc;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
		public string vendorMessage;
	}
}
