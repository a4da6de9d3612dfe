using System;
using System.Collections.Generic;

namespace Zebra.NGE.API
{
    /// <summary>
    /// Block write data of an inventory operation.
    /// </summary>
    public class AccessOpBlockWrite
    {
        public byte membank;
        public ushort wordPointer;
        public byte wordCount;
        public List<ushort> data = new List<ushort>();
    }
}
