/*
 * Native GPI trigger with the port at offset 0, the event byte at 2 and the timeout at 4, for
 * eight bytes in total.
 */
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct GPI_TRIGGER
	{
		public ushort portNumber;

		public byte eventInfo;

		public uint timeoutMilliseconds;
	}
}
