/*
 * Filter actions numbered implicitly 0, 1 and 2, with DEFAULT as the zero value.
 */
namespace rfid.api
{
	public enum FILTER_ACTION
	{
		FILTER_ACTION_DEFAULT = 0,
		FILTER_ACTION_STATE_AWARE,
		FILTER_ACTION_STATE_UNAWARE
	}
}
