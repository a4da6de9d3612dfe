/*
 * Radio power states, where OFF is 0, so a default value reads as OFF.
 */
namespace rfid.api
{
	public enum RADIO_POWER_STATE
	{
		OFF = 0,
		ON
	}
}
