/*
 * Lock privileges 0 to 4, where NONE is the zero default.
 */
namespace rfid.api
{
	public enum LOCK_PRIVILEGE
	{
		LOCK_PRIVILEGE_NONE = 0,
		LOCK_PRIVILEGE_READ_WRITE = 1,
		LOCK_PRIVILEGE_PERMA_LOCK = 2,
		LOCK_PRIVILEGE_PERMA_UNLOCK = 3,
		LOCK_PRIVILEGE_UNLOCK = 4
	}
}
