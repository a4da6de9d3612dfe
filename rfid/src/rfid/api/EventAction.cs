/*
 * Event actions numbered from 1, so the default value 0 names no member.
 */
namespace rfid.api
{
	internal enum EventAction
	{
		EVENT_PULSE = 1,
		EVENT_RESET = 2,
		EVENT_SET = 3
	}
}
