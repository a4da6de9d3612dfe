using System;

namespace Zebra.NGE.API
{
    /// <summary>
    /// Block erase operation.
    /// </summary>
    public class BlockErase
    {
        public byte membank;
        public ushort wordPointer;
        public byte wordCount;
    }
}
