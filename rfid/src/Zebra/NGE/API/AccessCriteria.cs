using System;

namespace Zebra.NGE.API
{
    /// <summary>
    /// Access criteria: up to two memory filters.
    /// </summary>
    internal class AccessCriteria
    {
        public byte Enabled;
        public CriteriaFilter Filter1;
        public CriteriaFilter Filter2;
    }
}
