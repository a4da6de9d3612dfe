/*
 * Native access operation made of opCode and the untyped opParams pointer. Nothing in this struct
 * ties the pointer's target layout to opCode, so the two must be kept consistent by whoever fills
 * it.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct OP_CODE_PARAMS
	{
		public ACCESS_OPERATION_CODE opCode;

		public IntPtr opParams;

		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public IntPtr[] reserved;
	}
}
