/*
 * Carries no data; the internal constructor limits creation to this assembly.
 */
namespace Zebra.NGE.API
{
    public class InventoryStopEventData
    {
        internal InventoryStopEventData()
        { }
    }
}
