/*
 * Keeps an ordered list of ZoneInfo entries, each with a zone id, antenna ids and an operation
 * qualifier. Entries are appended in call order, with no duplicate check, and are removed by
 * reference. The list is an untyped ArrayList exposed through a settable property, so a caller can
 * replace it or add objects of any type.
 */
using System.Collections.Generic;
using System.Collections;
namespace rfid.api
{
    public class ZoneSequence
    {
        #region ZoneInfo Structure
        /// <summary>
        /// The parameterless constructor leaves the antenna list null and the qualifier at its enum
        /// zero value; the two-argument form sets C1G2_OPERATION instead.
        /// </summary>
        public class ZoneInfo
        {
            private ushort m_ZoneID;
			private ushort[] m_nAntennaIdList;
            OPERATION_QUALIFER m_AntennaOperationQualifier;

            public ushort ZoneID
            {
                get { return m_ZoneID; }
                set { m_ZoneID = value; }

            }

			public ushort[] AntennaIdList
            {
                get { return m_nAntennaIdList; }
                set { m_nAntennaIdList = value; }
            }
            public OPERATION_QUALIFER AntennaOperationQualifier
            {
                get { return m_AntennaOperationQualifier; }
                set { m_AntennaOperationQualifier = value; }

            }
            public ZoneInfo()
            {
                m_ZoneID = 0;
                m_nAntennaIdList = null;
            }
            public ZoneInfo(ushort zoneId, ushort[] antennaIds)
            {
                m_ZoneID = zoneId;
                m_nAntennaIdList = antennaIds;
                m_AntennaOperationQualifier = OPERATION_QUALIFER.C1G2_OPERATION;
            }
            public ZoneInfo(ushort zoneId, ushort[] antennaIds, OPERATION_QUALIFER zoneOperation)
            {
                m_ZoneID = zoneId;
                m_nAntennaIdList = antennaIds;
                m_AntennaOperationQualifier = zoneOperation;
            }
        }
       #endregion ZoneInfo Structure

        #region Variables Declaration

        ArrayList m_nZoneInfoList;
        #endregion Variables Declaration

        #region Properties
        public ArrayList ZoneInfoList
        {
            get { return m_nZoneInfoList; }
            set { m_nZoneInfoList = value; }
        }
        #endregion Properties

        public ZoneSequence()
        {
            m_nZoneInfoList = new ArrayList();

        }
        public void Add(ZoneInfo zoneInfo)
        {
            m_nZoneInfoList.Add(zoneInfo);
        }
        /// <summary>
        /// Each id becomes an entry with a null antenna list and C1G2_OPERATION. For example, {4,
        /// 4} appends two entries with id 4. A null array throws NullReferenceException at
        /// ZoneIds.Length.
        /// </summary>
        public void Add(ushort[] ZoneIds)
        {
            for (int i = 0; i < ZoneIds.Length; i++)
            {
                ZoneInfo zoneInfo = new ZoneInfo(ZoneIds[i], null);
                m_nZoneInfoList.Add(zoneInfo);
            }
        }
        /// <summary>
        /// ArrayList.Remove removes the first element equal to the argument. ZoneInfo does not
        /// override Equals, so this is a reference match, and an absent entry leaves the list
        /// unchanged.
        /// </summary>
        public void Delete(ZoneInfo zoneInfo)
        {
            m_nZoneInfoList.Remove(zoneInfo);
        }

        #region Interface Implementation

        /// <summary>
        /// Counts every entry, duplicates included.
        /// </summary>
        public int Length
        {
            get { return m_nZoneInfoList.Count; }
        }

        #endregion Interface Implementation
    }
}
