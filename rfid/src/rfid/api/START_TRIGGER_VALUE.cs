/*
 * Internal struct with no fields, given sequential layout for marshalling.
 */
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct START_TRIGGER_VALUE
	{
	}
}
