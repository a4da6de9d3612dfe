/*
 * Native configuration-change result: the 16-bit word at 0, a reserved ushort, then fifteen
 * pointer-sized reserved fields. Because it holds no arrays, the struct is blittable. It is 128
 * bytes on 64-bit and 64 bytes on 32-bit.
 */
using System;

namespace rfid.api
{
	internal struct NXP_CHANGE_CONFIG_WORD_RESULT
	{
		public ushort ChangeConfigWord;

		public ushort rsvd1;

		public IntPtr reserved2;

		public IntPtr reserved3;

		public IntPtr reserved4;

		public IntPtr reserved5;

		public IntPtr reserved6;

		public IntPtr reserved7;

		public IntPtr reserved8;

		public IntPtr reserved9;

		public IntPtr reserved10;

		public IntPtr reserved11;

		public IntPtr reserved12;

		public IntPtr reserved13;

		public IntPtr reserved14;

		public IntPtr reserved15;

		public IntPtr reserved16;
	}
}
