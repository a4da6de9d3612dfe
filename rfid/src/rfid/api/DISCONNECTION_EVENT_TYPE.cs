/*
 * Disconnection causes numbered 0 to 2, where 0 means a reader-initiated disconnection.
 */
namespace rfid.api
{
	public enum DISCONNECTION_EVENT_TYPE
	{
		READER_INITIATED_DISCONNECTION = 0,
		READER_EXCEPTION = 1,
		CONNECTION_LOST = 2
	}
}
