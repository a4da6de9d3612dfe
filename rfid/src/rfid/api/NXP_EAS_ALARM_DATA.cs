/*
 * Native alarm record: a 64-bit alarm code, an antenna ID, then four reserved pointer-sized slots.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct NXP_EAS_ALARM_DATA
	{
		public ulong alarmcode;

		public ushort antennaID;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public IntPtr[] reserved;
	}
}
