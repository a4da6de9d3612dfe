namespace rfid.api
{
    /// <summary>
    /// contains the antenna information which constitutes 1.antenna ID array
    /// 2.operation qualifier for corresponding antenna. This class is used in performInventory API.
    /// </summary>
    public class AntennaInfo
    {
        /// <summary>
        /// Stored by reference, not copied, so changes the caller later makes to the array are seen
        /// by the next inventory call. The parameterless constructor leaves it null.
        /// </summary>
        private ushort[] m_nAntennaID;
        /// <summary>
        /// Meant to line up index by index with the antenna ID array. Nothing in this class checks
        /// that the two arrays have the same length, or that this one is non-null when the IDs are
        /// set.
        /// </summary>
        private OPERATION_QUALIFER[] m_nAntennaOperationQualifier;
        /// <summary>
        /// AntennaInfo class constructor
        /// </summary>
        public AntennaInfo()
        {
            m_nAntennaID = null;
            m_nAntennaOperationQualifier = null;
        }

        /// <summary>
        /// AntennaInfo class constructor with enabled antenna IDs.
        /// </summary>
        public AntennaInfo(ushort[] antennaID)
        {
            m_nAntennaID = antennaID;
            m_nAntennaOperationQualifier = null;
        }

        /// <summary>
        /// AntennaInfo class constructor with enabled antenna IDs and the relevant operation qualifiers.
        /// </summary>
        public AntennaInfo(ushort[] antennaID, OPERATION_QUALIFER[] antennaOper)
        {
            // Both fields are plain reference assignments, so the order of these two lines has no
            // effect.
            m_nAntennaOperationQualifier = antennaOper;
            m_nAntennaID = antennaID;
        }

        /// <summary>
        /// Property Get / Set for AntennaID.
        /// </summary> 
        /// <code>
        /// ushort[] antID = new ushort[2];//The no of elements can be equal to or lesser than the number of Antenna's supported by the Reader.<br/>
        /// antID[0] = 0;
        /// antID[1] = 2; 
        /// AntennaInfo antennaInfo = new AntennaInfo(antID);//This "AntennaInfo" object is used as input to the API "PerformInventory".<br/>
        /// </code>
        /// <returns>Returns the enabled list of Antenna Id.</returns>
        public ushort[] AntennaID
        {
            get
            {
                return m_nAntennaID;
            }
            set
            {
                // The setter keeps the caller's array itself. Later edits to that array show
                // through this property.
                m_nAntennaID = value;
            }
        }

        /// <summary>
        /// Property Get / Set for OperationQualifier.
        /// </summary>
        /// <code>
        /// OPERATION_QUALIFER[] operQual = new OPERATION_QUALIFER[2];// The no of elements should be equal to the number of Antenna ID's defined(Above)<br/>
        /// operQual[0] = OPERATION_QUALIFER.NONE;
        /// operQual[1] = OPERATION_QUALIFER.NONE;
        /// AntennaInfo antennaInfo = new AntennaInfo(antID, operQual);
        /// </code>
        /// <returns>Returns the list of Operation qualifers.</returns>
        public OPERATION_QUALIFER[] OperationQualifier
        {
            get
            {
                return m_nAntennaOperationQualifier;
            }
            set
            {
                m_nAntennaOperationQualifier = value;
            }
        }
    }
}
