/*
 * Native-layout block that pairs a debug mask pointer with its byte count. It is 56 bytes on
 * 64-bit and 28 bytes on 32-bit.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct DEBUG_INFO_PARAMS
	{
		public ushort byteOffset;

		public IntPtr pDebugMask;

		public ushort debugMaskByteCount;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public IntPtr[] reserved;
	}
}
