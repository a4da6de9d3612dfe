/*
 * Power negotiation states numbered implicitly 0 to 4, with DISABLED_STATE as the default.
 */
namespace rfid.api
{
	public enum POWER_NEGOTIATION_STATUS
	{
		DISABLED_STATE = 0,
		ONGOING,
		SUCCEEDED,
		FAILURE,
		NOT_APPLICABLE
	}
}
