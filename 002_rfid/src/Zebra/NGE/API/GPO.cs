using System;

namespace Zebra.NGE.API
{
    /// <summary>
    /// Snapshot of one output pin: its index, whether it is enabled, and its port state.
    /// </summary>
    class GPO
    {
        internal GPO(int m_nIndex, bool m_bIsEnabled, PORT_STATE m_ePortState)
        {
            this.PortState = m_ePortState;
            this.Index = m_nIndex;
            this.IsEnabled = m_bIsEnabled;
        }

        internal int Index { get; set; }

        internal bool IsEnabled { get; set; }

        internal PORT_STATE PortState { get; set; }
    }
}
