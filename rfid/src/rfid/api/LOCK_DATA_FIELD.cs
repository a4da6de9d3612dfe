/*
 * Lockable data fields with implicit values 0 to 4.
 */
namespace rfid.api
{
	public enum LOCK_DATA_FIELD
	{
		LOCK_KILL_PASSWORD = 0,
		LOCK_ACCESS_PASSWORD,
		LOCK_EPC_MEMORY,
		LOCK_TID_MEMORY,
		LOCK_USER_MEMORY
	}
}
