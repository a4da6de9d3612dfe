/*
 * Native hop-table set made of a table count and a pointer to the tables.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct FREQ_HOP_INFO
	{
		public ushort numTables;

		public IntPtr pFreqTables;
	}
}
