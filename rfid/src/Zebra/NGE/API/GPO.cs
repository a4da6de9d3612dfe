/*
 * Holds one GPO's index, enabled flag and PORT_STATE, all set by the internal constructor; the
 * class and its setters are visible only inside the assembly.
 */
using System;

namespace Zebra.NGE.API
{
    class GPO
    {
        internal GPO(int index, bool isEnabled, PORT_STATE portState)
        {
            this.PortState = portState;
            this.Index = index;
            this.IsEnabled = isEnabled;
        }

        internal int Index { get; set; }

        internal bool IsEnabled { get; set; }

        internal PORT_STATE PortState { get; set; }
    }
}
