/*
 * Forward-link modulation choices with explicit values 0 through 2.
 */
namespace rfid.api
{
	public enum FORWARD_LINK_MODULATION
	{
		FORWARD_LINK_MODULATION_PR_ASK = 0,
		FORWARD_LINK_MODULATION_SSB_ASK = 1,
		FORWARD_LINK_MODULATION_DSB_ASK = 2
	}
}
