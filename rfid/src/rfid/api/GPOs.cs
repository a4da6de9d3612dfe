/*
 * Models a reader's general-purpose outputs as a 1-based collection of Port objects, one per
 * output, built once in the constructor. Each Port's PortState reads from the driver through
 * GetGPOState and writes through SetGPOState, turning the FALSE/TRUE enum into the bytes 0 and 1.
 * Driver results other than RFID_API_SUCCESS go to ProcessErrorCode.ThrowException.
 */
using System;
using System.Collections;

namespace rfid.api
{
    /// <summary>
    /// Provides information on how the GPO Ports are configured and control over them.
    /// </summary>
    public class GPOs
    {
        #region GPO port State enumerator
        /// <summary>
        /// FALSE travels to and from the driver as byte 0, TRUE as 1.
        /// </summary>
        public enum GPO_PORT_STATE
        {
            FALSE,
            TRUE
        }
        #endregion

        #region Declarations

        #region Public Properties(1)
        #endregion Public Properties(1)

        #region Declarations
        private ArrayList m_GPOPorts;
        internal IntPtr m_hReaderHandle;
        private RfidApi4Abstract m_rfidApi4Abstract;
        #endregion Declarations

        #endregion

        #region Constructor(s)
        /// <summary>
        /// For nNumGPOPort = 3, creates ports numbered 1, 2 and 3; zero leaves the collection
        /// empty.
        /// </summary>
        internal GPOs(IntPtr hReaderHandle, UInt32 nNumGPOPort, RfidApi4Abstract rfidApi4Abstract)
        {
            m_hReaderHandle = hReaderHandle;
            m_rfidApi4Abstract = rfidApi4Abstract;
            m_GPOPorts = new ArrayList();
            for (UInt32 i = 0; i < nNumGPOPort; i++)
            {
                Port objPort = new Port(m_hReaderHandle, i + 1, m_rfidApi4Abstract);
                m_GPOPorts.Add(objPort);
            }
        }
        #endregion

        #region Properties (2)

        public int Length
        {
            get { return m_GPOPorts.Count; }
        }

        public Port this[int index]
        {
            get
            {
                // 1-based check: index 0, a negative index or anything above Length throws
                // InvalidUsageException.
                if ((index > 0) && (index <= m_GPOPorts.Count))
                {
                    return (Port)m_GPOPorts[index - 1];
                }
                throw new InvalidUsageException("GPO_PORT[] : ", Resources.GetString("ERROR_INDEXOUTOFRANGE"));
            }
        }

        #endregion Properties

        public class Port
        {
            #region Declaration(s)
            private UInt32 m_nIndex;
            internal IntPtr m_hReaderHandle;
            private GPO_PORT_STATE m_ePortState;
            private RfidApi4Abstract m_rfidApi4Abstract;
            #endregion Declaration(s)

            #region Constructor(s)
            internal Port(IntPtr hReaderHandle, UInt32 nIndex, RfidApi4Abstract rfidApi4Abstract)
            {
                m_nIndex = nIndex;
                m_hReaderHandle = hReaderHandle;
                m_rfidApi4Abstract = rfidApi4Abstract;
                m_ePortState = GPO_PORT_STATE.FALSE;
            }
            #endregion

            #region Properties (2)
            public GPO_PORT_STATE PortState
            {
                get
                {
                    Byte bState = 0;
                    RFIDResults ret = m_rfidApi4Abstract.GetGPOState(m_hReaderHandle, m_nIndex, ref bState);
                    if (ret != RFIDResults.RFID_API_SUCCESS)
                    {
                        ProcessErrorCode.ThrowException(m_hReaderHandle, "GPO Get PortState", ret, true, m_rfidApi4Abstract);
                    }                    
                    // Any nonzero byte from the driver reads as TRUE; only 0 gives FALSE.
                    if (bState == 0)
                    {
                        m_ePortState = GPO_PORT_STATE.FALSE;
                    }
                    else
                    {
                        m_ePortState = GPO_PORT_STATE.TRUE;
                    }
                    return m_ePortState;
                }
                set
                {
                    // The cached value is stored before the driver call. Only FALSE sends 0, so
                    // any other value, even an integer cast outside the enum, sends 1.
                    m_ePortState = value;
                    Byte bState = 0;
                    if (m_ePortState == GPO_PORT_STATE.FALSE)
                    {
                        bState = 0;
                    }
                    else
                    {
                        bState = 1;
                    }
                    RFIDResults ret = m_rfidApi4Abstract.SetGPOState(m_hReaderHandle, m_nIndex, bState);
                    if (ret != RFIDResults.RFID_API_SUCCESS)
                    {
                        ProcessErrorCode.ThrowException(m_hReaderHandle, "GPO Set PortState", ret, true, m_rfidApi4Abstract);
                    }                    
                }
            }
            #endregion Properties
        }    
    }
}
