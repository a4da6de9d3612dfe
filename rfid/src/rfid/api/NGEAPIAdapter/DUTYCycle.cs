/*
 * Holds a count and a list of ushort values; nothing here keeps the two in step.
 */
using System.Collections.Generic;

namespace rfid.api.NGEAPIAdapter
{
    class DUTYCycle
    {
        internal ushort numValues;

        internal List<ushort> DutyCycleValueList = new List<ushort>();
    }
}
