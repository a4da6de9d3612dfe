using System;

namespace Zebra.NGE.API
{
    /// <summary>
    /// Digital Board voltage
    /// </summary>
    public class DigBoardV
    {
        /// <summary>
        /// Raw 16-bit reading of the digital board voltage, as reported by the reader.
        /// </summary>
        public UInt16 Dbv;
    }
}
