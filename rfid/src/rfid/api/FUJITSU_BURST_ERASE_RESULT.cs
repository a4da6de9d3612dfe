/*
 * Native burst-erase result: a byte count of bytes not erased, three more bytes, then fifteen
 * pointer-sized reserved fields. Because it holds no arrays, the struct is blittable, and C#
 * structs default to sequential layout even without the attribute. The size is 128 bytes on 64-bit
 * (4 bytes, 4 bytes of padding and 15 pointers) and 64 bytes on 32-bit.
 */
using System;

namespace rfid.api
{
	internal struct FUJITSU_BURST_ERASE_RESULT
	{
		public byte numberOfBytesNotErased;

		public byte rsvd1;

		public ushort rsvd2;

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
