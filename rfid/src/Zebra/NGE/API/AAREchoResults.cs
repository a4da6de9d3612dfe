using System;
using System.Collections.Generic;

namespace Zebra.NGE.API
{
    /// <summary>
    /// AAR echo measurement per port, and the frequency it was taken at.
    /// </summary>
    internal class AAREchoResults
    {
        public List<byte> port = new List<byte>();
        public List<short> Ptx = new List<short>();
        public List<short> PrxBeforeEcho = new List<short>();
        public List<short> PrxAfterEcho = new List<short>();
        public List<byte> performanceLevel = new List<byte>();
        public uint freq;
    }
}
