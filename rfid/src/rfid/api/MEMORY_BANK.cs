/*
 * Tag memory banks with explicit values 0 through 3, where RESERVED is the default.
 */
namespace rfid.api
{
	public enum MEMORY_BANK
	{
		MEMORY_BANK_RESERVED = 0,
		MEMORY_BANK_EPC = 1,
		MEMORY_BANK_TID = 2,
		MEMORY_BANK_USER = 3
	}
}
