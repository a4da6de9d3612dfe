/*
 * Range match modes with explicit values 0 through 3.
 */
namespace rfid.api
{
	public enum MATCH_RANGE
	{
		WITHIN_RANGE = 0,
		OUTSIDE_RANGE = 1,
		GREATER_THAN_LOWER_LIMIT = 2,
		LOWER_THAN_UPPER_LIMIT = 3
	}
}
