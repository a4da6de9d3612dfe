/*
 * Operation qualifiers with explicit values 0 through 2.
 */
namespace rfid.api
{
	public enum OPERATION_QUALIFER
	{
		C1G2_OPERATION = 0,
		NXP_EAS_SCAN = 1,
		LOCATE_TAG = 2
	}
}
