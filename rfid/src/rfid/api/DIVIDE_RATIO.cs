/*
 * Divide-ratio choices stored as 0 and 1, not as the numbers in their names.
 */
namespace rfid.api
{
	public enum DIVIDE_RATIO
	{
		DR_8 = 0,
		DR_64_3 = 1
	}
}
