using System;

namespace Zebra.NGE.API
{
    /// <summary>
    /// Class that holds the EAS alarm code and the antenna port number of the antenna through which the EAS alarm code is received
    /// </summary>
    public class NXPEASAlarmEventData
    {
        ulong m_EASAlarmCode;
        UInt16 m_antennaID;
        /// <summary>
        /// Instances are created only inside this library, which fills them through
        /// setEASAlarmData.
        /// </summary>
        internal NXPEASAlarmEventData(){}

        /// <summary>
        /// The alarm code and the antenna are set together, so the two always belong to the same
        /// event.
        /// </summary>
        internal void setEASAlarmData(ulong AlarmCode, UInt16 AntennaID)
        {
            m_EASAlarmCode = AlarmCode;
            m_antennaID = AntennaID;
        }

        /// <summary>
        /// Returns the 64-bit EAS alarm code that was transmitted by a customer's loss prevention device train
        /// into this position
        /// </summary>
        public ulong AlarmCode
        {
            get { return m_EASAlarmCode; }
        }

        /// <summary>
        /// Returns the integer ID number of the antenna connector
        /// </summary>
        public UInt16 AntennaID
        {
            // This is the number of the connector the alarm arrived through.
            get { return m_antennaID; }
        }
    }
}
