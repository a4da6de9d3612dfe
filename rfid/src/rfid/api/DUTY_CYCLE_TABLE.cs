/*
 * Native-layout duty-cycle table made of a value count and an unmanaged list pointer; the pointer
 * carries no length of its own.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct DUTY_CYCLE_TABLE
	{
		public ushort numValues;

		public IntPtr pDutyCycleValueList;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public IntPtr[] reserved;
	}
}
