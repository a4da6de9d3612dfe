/*
 * Handheld trigger events, where RELEASED is 0 and PRESSED is implicitly 1.
 */
namespace rfid.api
{
	public enum HANDHELD_TRIGGER_EVENT_TYPE
	{
		HANDHELD_TRIGGER_RELEASED = 0,
		HANDHELD_TRIGGER_PRESSED
	}
}
