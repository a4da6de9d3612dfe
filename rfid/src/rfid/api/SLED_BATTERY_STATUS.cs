/*
 * Battery level and status laid out sequentially, filled through the backend's
 * GetSledBatteryStatus.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Sequential)]
	internal struct SLED_BATTERY_STATUS
	{
		public UInt32 batteryLevel;
		public BATTERY_STATUS status;
	}
}
