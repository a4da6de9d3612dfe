/*
 * Internal match patterns 0 to 3, with the same names and numbers as MATCH_PATTERN but without A.
 */
namespace rfid.api
{
	internal enum FILTER_MATCH_PATTERN
	{
		A_AND_B = 0,
		NOTA_AND_B,
		NOTA_AND_NOTB,
		A_AND_NOTB
	}
}
