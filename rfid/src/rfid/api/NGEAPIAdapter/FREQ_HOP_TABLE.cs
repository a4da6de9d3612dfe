/*
 * Holds a table id, a count and a list of uint values; the list starts null.
 */
using System;
using System.Collections.Generic;

namespace rfid.api.NGEAPIAdapter
{
    class FREQ_HOP_TABLE
    {
        public UInt16 hopTableID;
        public UInt16 numFreq;
        public List<UInt32> FreqList;
    }
}
