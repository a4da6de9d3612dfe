/*
 * Native control-data block: two ushorts and four pointers, for 40 bytes on 64-bit and 20 bytes on
 * 32-bit.
 */
using System;

namespace rfid.api
{
	internal struct IMPINJ_QT_DATA
	{
		public ushort qtControlData;

		public ushort reserved1;

		public IntPtr reserved2;

		public IntPtr reserved3;

		public IntPtr reserved4;

		public IntPtr reserved5;
	}
}
