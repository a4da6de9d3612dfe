/*
 * Sequential struct of a one-byte perform flag plus the inventory state and SL flag to use.
 */
using System.Runtime.InteropServices;

namespace rfid.api
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct STATE_AWARE_SINGULATION_ACTION
    {
        public byte perform;
        public INVENTORY_STATE inventoryState;
        public SL_FLAG slFlag;
    }
}
