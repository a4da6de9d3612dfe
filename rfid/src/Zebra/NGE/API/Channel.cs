using System;

namespace Zebra.NGE.API
{
    /// <summary>
    /// One regulatory channel entry.
    /// </summary>
    internal class Channel
    {
        public byte Enable;
        public uint FreqkHz;
        public ushort MaxPwrValue;
    }
}
