/*
 * Holds a count and an initially empty list of FREQ_HOP_TABLE entries; the count is set
 * separately.
 */
using System;
using System.Collections.Generic;

namespace rfid.api.NGEAPIAdapter
{
    class FreqHopInfoT
    {
        public UInt16 numTables;
        public List<FREQ_HOP_TABLE> pFreqTables = new List<FREQ_HOP_TABLE>();
    }
}
