/*
 * Creates each parameter object once in the constructor, handing every one the same cmd, and
 * exposes them through get-only properties, so callers always reach those same instances.
 */
using System;

namespace Zebra.NGE.API
{
    /// <summary>
    /// The parameter objects NGEApi sets, all built on one command interface.
    /// </summary>
    public class Params
    {
        public Params(INGEApisCommands cmd)
        {
            PacketTypeEnable = new PacketTypeEnable(cmd);
            InventoryOperation = new InventoryOperation(cmd);
            Olio = new Olio(cmd);
            GPIOStart = new GPIOStart(cmd);
            // The PerRadio property holds a PerRadioStop instance.
            PerRadio = new PerRadioStop(cmd);
            SelectOPs = new SelectOPs(cmd);
        }

        public PacketTypeEnable PacketTypeEnable { get; }

        public InventoryOperation InventoryOperation { get; }

        public Olio Olio { get; }

        public GPIOStart GPIOStart { get; }

        public PerRadioStop PerRadio { get; }

        public SelectOPs SelectOPs { get; }
    }
}
