using System;

namespace Zebra.NGE.API
{
    /// <summary>
    /// One received frame: its type, payload length, payload, and the parse error if any.
    /// </summary>
    public class NGE_packet_s
    {
        public ushort type;
        public ushort length;
        public byte[] payload;
        public ushort error;
    }
}
