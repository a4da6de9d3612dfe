/*
 * Native frequency list made of a count and a pointer; the pointer alone carries no length.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct FIXED_FREQ_INFO
	{
		public ushort numFreq;

		public IntPtr pFreqList;
	}
}
