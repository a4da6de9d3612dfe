/*
 * Holds a frequency count and a uint list; the list starts null until it is assigned.
 */
using System;
using System.Collections.Generic;

namespace rfid.api.NGEAPIAdapter
{
    class fixedFreqInfoT
    {
        public UInt16 numFreq;
        public List<UInt32> pFreqList;
    }
}
