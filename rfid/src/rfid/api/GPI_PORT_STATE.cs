/*
 * GPI port states, where a zero-initialised value reads as LOW, not UNKNOWN.
 */
namespace rfid.api
{
	public enum GPI_PORT_STATE
	{
		GPI_PORT_STATE_LOW = 0,
		GPI_PORT_STATE_HIGH = 1,
		GPI_PORT_STATE_UNKNOWN = 2
	}
}
