/*
 * Native post-filter: a STRUCT_INFO header, two tag-pattern pointers, an int-sized matchPattern
 * that chooses among A/B combinations, an RSSI range pointer and fifteen reserved slots.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct POST_FILTER
	{
		public STRUCT_INFO structInfo;

		public IntPtr lpTagPatternA;

		public IntPtr lpTagPatternB;

		public FILTER_MATCH_PATTERN matchPattern;

		public IntPtr lpRSSIRangeFilter;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
		public IntPtr[] reserved;
	}
}
