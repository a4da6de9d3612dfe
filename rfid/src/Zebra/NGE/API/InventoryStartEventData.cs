/*
 * Has no fields; only code in this assembly can create instances.
 */
namespace Zebra.NGE.API
{
    public class InventoryStartEventData
    {
        internal InventoryStartEventData()
        { }
    }
}
