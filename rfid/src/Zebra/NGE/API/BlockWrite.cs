/*
 * Block write parameters; data starts empty, and wordCount is a separate field that is not taken
 * from data.Count.
 */
using System;
using System.Collections.Generic;

namespace Zebra.NGE.API
{
    /// <summary>
    /// Block write operation.
    /// </summary>
    public class BlockWrite
    {
        public byte membank;
        public ushort wordPointer;
        public byte wordCount;
        public List<ushort> data = new List<ushort>();
    }
}
