/*
 * Modulation choices 0 to 3, whose stored numbers differ from the numbers in their names.
 */
namespace rfid.api
{
	public enum MODULATION
	{
		MV_FM0 = 0,
		MV_2 = 1,
		MV_4 = 2,
		MV_8 = 3
	}
}
