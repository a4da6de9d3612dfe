/*
 * Native handheld trigger: an int-sized event type followed by the timeout, for eight bytes in
 * total.
 */
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct HANDHELD_TRIGGER
	{
		public HANDHELD_TRIGGER_EVENT_TYPE handheldEvent;

		public uint timeoutMilliseconds;
	}
}
