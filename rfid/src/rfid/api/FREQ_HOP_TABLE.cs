/*
 * Native hop table: two ushorts at offsets 0 and 2, then the list pointer at offset 8 on 64-bit or
 * 4 on 32-bit.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct FREQ_HOP_TABLE
	{
		public ushort hopTableID;

		public ushort numFreq;

		public IntPtr pFreqList;
	}
}
