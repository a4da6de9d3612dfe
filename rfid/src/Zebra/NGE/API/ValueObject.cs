using System;

namespace Zebra.NGE.API
{
    /// <summary>
    /// Holder a GET decodes a plain value into.
    /// </summary>
    internal class ValueObject
    {
        public byte ByteValue;
        public uint Uint32Value;
        public ulong Uint64Value;
    }
}
