/*
 * Health states, where DOWN is 0, so an unset value reads as DOWN.
 */
namespace rfid.api
{
	public enum HEALTH_STATUS
	{
		DOWN = 0,
		UP
	}
}
