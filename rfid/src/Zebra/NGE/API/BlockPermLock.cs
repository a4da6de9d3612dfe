using System;

namespace Zebra.NGE.API
{
    /// <summary>
    /// Block permalock operation; blockRange mask words are used.
    /// </summary>
    public class BlockPermLock
    {
        public byte readLock;
        public byte membank;
        public ushort blockPointer;
        public byte blockRange;
        public ushort[] mask = new ushort[Parameters.MAX_N_WORD16_BLOCKPERMALOCK_MASK];
    }
}
