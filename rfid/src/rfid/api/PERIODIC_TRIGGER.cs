/*
 * Native periodic trigger: a period followed by the startTime pointer, for 16 bytes on 64-bit and
 * 8 bytes on 32-bit.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct PERIODIC_TRIGGER
	{
		public uint periodMilliseconds;

		public IntPtr startTime;
	}
}
