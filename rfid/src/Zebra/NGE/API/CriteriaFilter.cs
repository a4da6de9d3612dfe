using System;
using System.Collections.Generic;

namespace Zebra.NGE.API
{
    /// <summary>
    /// One memory match filter of an access criteria.
    /// </summary>
    internal class CriteriaFilter
    {
        public byte Membank;
        public ushort WordPointer;
        public byte WordCount;
        public List<ushort> Mask = new List<ushort>();
        public List<ushort> BitPattern = new List<ushort>();
        public byte Match_NonMatch;
    }
}
