using System;

namespace Zebra.NGE.API
{
    /// <summary>
    /// Authenticate operation; length counts message bits.
    /// </summary>
    public class Authenticate
    {
        public byte senResp;
        public byte incRespLen;
        public ushort respLength;
        public byte CSI;
        public ushort length;
        public uint[] message = new uint[Parameters.MAX_N_WORD32_AUTHENTICATE];
    }
}
