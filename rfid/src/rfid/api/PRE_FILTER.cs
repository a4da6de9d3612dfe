/*
 * Native pre-filter: the memory bank, a pattern pointer with its bit count and bit offset, the
 * filter action, and the FITER_ACTION_PARAMS union stored inline.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct PRE_FILTER
	{
		public MEMORY_BANK memoryBank;

		public IntPtr pTagPattern;

		/// <summary>
		/// The count is in bits, so a 12-bit pattern needs at least two bytes behind pTagPattern.
		/// </summary>
		public ushort tagPatternBitCount;

		public ushort bitOffset;

		public FILTER_ACTION filterAction;

		[MarshalAs(UnmanagedType.Struct)]
		public FITER_ACTION_PARAMS filterActionParams;

		public TRUNCATE_ACTION truncateAction;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public IntPtr[] reserved;
	}
}
