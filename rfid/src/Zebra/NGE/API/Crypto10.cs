/*
 * Crypto10 parameters; iChallenge starts as three zero 32-bit words, and the other fields start at
 * zero.
 */
using System;

namespace Zebra.NGE.API
{
    /// <summary>
    /// Crypto10 operation.
    /// </summary>
    public class Crypto10
    {
        public byte keyID;
        public uint[] iChallenge = new uint[3];
        public byte customData;
        public byte profile;
        public ushort offset;
        public byte blockCount;
        public byte protMode;
    }
}
