/*
 * Inventory states, where A is 0, B is 1 and AB_FLIP is 2.
 */
namespace rfid.api
{
	public enum INVENTORY_STATE
	{
		INVENTORY_STATE_A = 0,
		INVENTORY_STATE_B = 1,
		INVENTORY_STATE_AB_FLIP = 2
	}
}
