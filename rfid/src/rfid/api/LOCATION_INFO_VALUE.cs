/*
 * Internal struct with sequential layout, so any fields marshal in declaration order.
 */
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct LOCATION_INFO_VALUE
	{
	}
}
