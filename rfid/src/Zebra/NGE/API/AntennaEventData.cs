using System;

namespace Zebra.NGE.API
{
    /// <summary>
    /// This Class holds the antenna event details.
    /// </summary>
    public class AntennaEventData
    {
        ushort m_AntennaID;
        ANTENNA_EVENT_TYPE m_AntennaEvent;

        /// <summary>
        /// Both values are replaced together.
        /// </summary>
        public void SetAntennaEventData(ushort antennaID, ANTENNA_EVENT_TYPE antennaEvent)
        {
            m_AntennaID = antennaID;
            m_AntennaEvent = antennaEvent;
        }

        /// <summary>
        /// Returns the antenna ID
        /// </summary>
        public ushort AntennaID
        {
            get { return m_AntennaID; }
        }

        /// <summary>
        /// Returns whether the antenna was connected or disconnected
        /// </summary>
        public ANTENNA_EVENT_TYPE AntennaEvent
        {
            get { return m_AntennaEvent; }
        }
    }
}
