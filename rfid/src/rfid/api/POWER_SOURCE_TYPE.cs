/*
 * Power source kinds numbered implicitly 0 to 2, with FULL as the default.
 */
namespace rfid.api
{
	public enum POWER_SOURCE_TYPE
	{
		FULL = 0,
		POE,
		POE_PLUS
	}
}
