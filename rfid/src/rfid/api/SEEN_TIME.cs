/*
 * Internal struct with no fields, laid out in declared order for marshalling.
 */
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct SEEN_TIME
	{
	}
}
