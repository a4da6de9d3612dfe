/*
 * Manages a reader's zone configurations. Each add or delete is sent to the reader through
 * CAPIAccess, and the change is then mirrored in a dictionary keyed by zone id. The local
 * dictionary is changed only after the reader call returns success. Lookups read only the
 * dictionary and never query the reader. The handle is internal and is not assigned here. Error
 * reports pass a newly created LlrpAPIAccess rather than the stored m_rfidApi4Abstract.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace rfid.api
{
    public class Zones
    {

        #region Definition for ZoneConfig
        /// <summary>
        /// Holds a zone's id, its name, an array of per-antenna configs and an optional zone-wide
        /// AntennaConfig; properties allow every field to be replaced.
        /// </summary>
        public class ZoneConfig
        {
            internal ushort m_ZoneId;

            internal string m_ZoneName;

            internal AntennaConfig[] m_nAntennaConfig;

            internal AntennaConfig m_ZoneAntennaConfig;

            //Property
            public ushort ZoneId
            {
                get { return m_ZoneId; }
                set { m_ZoneId = value; }
            }
            public string ZoneName
            {
                get { return m_ZoneName; }
                set { m_ZoneName = value; }
            }
            public AntennaConfig[] AntennaConfig
            {
                get { return m_nAntennaConfig; }
                set { m_nAntennaConfig = value; }
            }
            public AntennaConfig ZoneAntennaConfig
            {
                get { return m_ZoneAntennaConfig; }
                set { m_ZoneAntennaConfig = value; }
            }
            public ZoneConfig()
            {
                m_ZoneId = 0;
                m_ZoneName = "";
                m_nAntennaConfig = null;
                m_ZoneAntennaConfig = null;
            }

            /// <summary>
            /// globalAntennaConfig is stored as the zone-wide config; the three-argument overload
            /// stores null there instead.
            /// </summary>
            public ZoneConfig(ushort zoneId, string zoneName, AntennaConfig[] antennaConfig, AntennaConfig globalAntennaConfig)
            {
                m_ZoneId = zoneId;
                m_ZoneName = zoneName;
                m_nAntennaConfig = antennaConfig;
                m_ZoneAntennaConfig = globalAntennaConfig;
            }

            public ZoneConfig(ushort zoneId, string zoneName, AntennaConfig[] antennaConfig)
            {
                m_ZoneId = zoneId;
                m_ZoneName = zoneName;
                m_nAntennaConfig = antennaConfig;
                m_ZoneAntennaConfig = null;
            }
        }
        #endregion

        /// <summary>
        /// The zones recorded by this instance.
        /// </summary>
        internal Dictionary<ushort, ZoneConfig> mZoneConfigCollection;

        #region Variables Declaration
        internal IntPtr m_hReaderHandle;

        RfidApi4Abstract m_rfidApi4Abstract;
        #endregion Variables Declaration
        #region Constructor
        public Zones()
        {
            mZoneConfigCollection = new Dictionary<ushort, ZoneConfig>();
            m_rfidApi4Abstract = new LlrpAPIAccess();

        }
        #endregion Constructor
        #region Public Functions
        #region public Add function for ZoneConfig object

        /// <summary>
        /// Passes null for the zone-wide config, so this overload takes the same reader path as a
        /// full ZoneConfig.
        /// </summary>
        public void Add(ushort zoneId, string zoneName, AntennaConfig[] antennaConfig)
        {
            Add(zoneId, zoneName, antennaConfig, null);
        }
        public void Add(ushort zoneId, string zoneName, AntennaConfig[] antennaConfig, AntennaConfig globalAntennaConfig)
        {
            ZoneConfig zone = new ZoneConfig(zoneId, zoneName, antennaConfig, globalAntennaConfig);

            Add(zone);
        }

        /// <summary>
        /// The zone goes to the reader first and is recorded only after success. A zone id already
        /// recorded takes the config the reader accepted.
        /// </summary>
        public void Add(ZoneConfig zoneConfig)
        {
            //Add Zone 
            RFIDResults result = CAPIAccess.AddZone(m_hReaderHandle, zoneConfig.m_ZoneId, zoneConfig);
            
            if (RFIDResults.RFID_API_SUCCESS != result)
            {
                ProcessErrorCode.ThrowException(m_hReaderHandle, "Add Zone Config", result, true, new LlrpAPIAccess());
            }

            //Add Zone to the reader collection 
            mZoneConfigCollection[zoneConfig.m_ZoneId] = zoneConfig;
        }
        //Delete zone
        public void Delete(ushort zoneID)
        {

            // The reader is asked to delete the zone first. Dictionary.Remove then returns false
            // without throwing if the id was never recorded locally.
            RFIDResults result = CAPIAccess.DeleteZone(m_hReaderHandle, zoneID);

            if (RFIDResults.RFID_API_SUCCESS != result)
            {
                ProcessErrorCode.ThrowException(m_hReaderHandle, "Delete Zone Config", result, true, new LlrpAPIAccess());
            }
            mZoneConfigCollection.Remove(zoneID);
        }


        #endregion 
        public ushort[] GetZoneIDList()
        {

            Dictionary<ushort, ZoneConfig>.KeyCollection keyColl = mZoneConfigCollection.Keys;

            // The array is sized to the current key count, and its order follows dictionary
            // enumeration, which is not guaranteed to match the order in which zones were added.
            ushort[] key = new ushort[(keyColl).Count];

            ((ICollection)keyColl).CopyTo(key, 0);
            return (key);
        }
        public ZoneConfig GetZoneConfig(ushort zoneId)
        {
            ZoneConfig searchZone = new ZoneConfig();

            // TryGetValue sets its out value to null when the key is missing, so the ZoneConfig
            // created above is discarded and an unknown id returns null.
            mZoneConfigCollection.TryGetValue(zoneId, out searchZone);

            return searchZone;
        }

        #region Interface Implementation

        /// <summary>
        /// Counts the zones recorded locally, not those held by the reader.
        /// </summary>
        public int Length
        {
            get { return mZoneConfigCollection.Count; }
        }
        #endregion
        #endregion
    }
}
