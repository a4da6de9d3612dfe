/*
 * Match patterns 0 to 4, where A at 4 has no counterpart in FILTER_MATCH_PATTERN.
 */
namespace rfid.api
{
	public enum MATCH_PATTERN
	{
		A_AND_B = 0,
		NOTA_AND_B,
		NOTA_AND_NOTB,
		A_AND_NOTB,
		A
	}
}
