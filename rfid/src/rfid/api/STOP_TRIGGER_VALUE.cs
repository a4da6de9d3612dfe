/*
 * Internal field-less struct with sequential layout, like START_TRIGGER_VALUE.
 */
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct STOP_TRIGGER_VALUE
	{
	}
}
