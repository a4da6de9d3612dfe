/*
 * LED colours numbered implicitly 0 to 3, with LED_OFF as the default.
 */
namespace rfid.api
{
	public enum LED_COLOR
	{
		LED_OFF = 0,
		LED_RED,
		LED_GREEN,
		LED_YELLOW
	}
}
