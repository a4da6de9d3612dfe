/*
 * Models a reader's general-purpose inputs as a 1-based collection of Port objects created once in
 * the constructor. Each Port keeps only its number, the reader handle and the driver, and asks the
 * driver for state on every read. IsEnabled and PortState both call GetGPIState, and each keeps
 * one of the two values it returns. Enable writes through EnableGPIPort as 0 or 1. Driver results
 * other than RFID_API_SUCCESS go to ProcessErrorCode.ThrowException with a short operation name.
 */
using System;
using System.Collections;

namespace rfid.api
{
    /// <summary>
    /// Provides information of the how the GPI ports are configured and  control over them.
    /// </summary>
    public class GPIs
    {
        #region GPI port State enumerator
        /// <summary>
        /// Nested enum handed to callers. The driver reports the namespace-level
        /// rfid.api.GPI_PORT_STATE instead, and PortState maps that onto this one.
        /// </summary>
        public enum GPI_PORT_STATE
        {
            GPI_PORT_STATE_LOW,
            GPI_PORT_STATE_HIGH,
            GPI_PORT_STATE_UNKNOWN
        }
        #endregion

        #region Declarations

        #region Public Properties(1)
        #endregion Public Properties(1)

        #region Declarations
        private ArrayList m_GPIPorts;
        internal IntPtr m_hReaderHandle;
        private RfidApi4Abstract m_rfidApi4Abstract;
        #endregion Declarations

        #endregion

        #region Constructor(s)
        /// <summary>
        /// Creates one Port per GPI, numbered from 1, so index i in the loop becomes port i + 1.
        /// </summary>
        internal GPIs(IntPtr hReaderHandle, UInt32 nNumGPIPort, RfidApi4Abstract rfidApi4Abstract)
        {
            m_hReaderHandle = hReaderHandle;
            m_rfidApi4Abstract = rfidApi4Abstract;
            m_GPIPorts = new ArrayList();
            for (UInt32 i = 0; i < nNumGPIPort; i++)
            {
                Port objPort = new Port(m_hReaderHandle, i + 1, m_rfidApi4Abstract);
                m_GPIPorts.Add(objPort);
            }
        }
        #endregion

        #region Properties (2)

        public int Length
        {
            get { return m_GPIPorts.Count; }
        }

        public Port this[int index]
        {
            get
            {
                // Ports are numbered from 1: with 2 ports, this[1] and this[2] read list slots 0
                // and 1, and any other index throws InvalidUsageException.
                if ((index > 0) && (index <= m_GPIPorts.Count))
                {
                    return (Port)m_GPIPorts[index - 1];
                }
                throw new InvalidUsageException("GPI_PORT[] : ", Resources.GetString("ERROR_INDEXOUTOFRANGE"));
            }
        }

        #endregion Properties

        public class Port
        {
            #region Declaration(s)
            private UInt32 m_nIndex;
            internal IntPtr m_hReaderHandle;
            private Boolean m_bIsEnabled;
            private GPI_PORT_STATE m_ePortState;
            private RfidApi4Abstract m_rfidApi4Abstract;
            #endregion Declaration(s)

            #region Constructor(s)
            internal Port(IntPtr hReaderHandle, UInt32 nIndex, RfidApi4Abstract rfidApi4Abstract)
            {
                m_bIsEnabled = false;
                m_ePortState = GPI_PORT_STATE.GPI_PORT_STATE_LOW;
                m_nIndex = nIndex;
                m_rfidApi4Abstract = rfidApi4Abstract;
                m_hReaderHandle = hReaderHandle;
            }
            #endregion

            #region Properties (2)
            /// <summary>
            /// Write-only: the cached flag changes before the driver call, and true is sent as 1,
            /// false as 0.
            /// </summary>
            public Boolean Enable
            {
                set
                {
                    m_bIsEnabled = value;
                    Byte bEnable = 0;
                    if ( m_bIsEnabled)
                    {
                        bEnable = 1;
                    }
                    else
                    {
                        bEnable = 0;
                    }
                    RFIDResults ret = m_rfidApi4Abstract.EnableGPIPort(m_hReaderHandle, m_nIndex, bEnable);
                    if (ret != RFIDResults.RFID_API_SUCCESS)
                    {
                        ProcessErrorCode.ThrowException(m_hReaderHandle, "GPI-Port Enabled", ret, true, m_rfidApi4Abstract);
                    }                    
                }
            }

            /// <summary>
            /// Ignores the cached flag on read and asks the driver each time; any nonzero byte
            /// counts as enabled, and the port state fetched alongside it is discarded.
            /// </summary>
            public Boolean IsEnabled
            {
                get
                {
                    Byte bIsEnabled = 0;
                    rfid.api.GPI_PORT_STATE ePortState = rfid.api.GPI_PORT_STATE.GPI_PORT_STATE_LOW;
                    RFIDResults ret = m_rfidApi4Abstract.GetGPIState(m_hReaderHandle, m_nIndex, ref bIsEnabled, ref ePortState);
                    if (ret != RFIDResults.RFID_API_SUCCESS)
                    {
                        ProcessErrorCode.ThrowException(m_hReaderHandle, "GPI-Port IsEnabled", ret, true, m_rfidApi4Abstract);
                    }
                    if (bIsEnabled == 0)
                    {
                        m_bIsEnabled = false;
                    }
                    else
                    {
                        m_bIsEnabled = true;
                    }

                    return m_bIsEnabled;
                }
            }

            public GPI_PORT_STATE PortState
            {
                get
                {
                    Byte bIsEnabled = 0;
                    rfid.api.GPI_PORT_STATE ePortState = rfid.api.GPI_PORT_STATE.GPI_PORT_STATE_LOW;
                    // Same driver query as IsEnabled; here the enable byte is discarded and only
                    // the state is used.
                    RFIDResults ret = m_rfidApi4Abstract.GetGPIState(m_hReaderHandle, m_nIndex, ref bIsEnabled, ref ePortState);
                    if (ret != RFIDResults.RFID_API_SUCCESS)
                    {
                        ProcessErrorCode.ThrowException(m_hReaderHandle, "GPI-Port State", ret, true, m_rfidApi4Abstract);
                    }                    
                    // Maps driver HIGH and LOW to the nested enum; any other driver value,
                    // including its UNKNOWN, becomes GPI_PORT_STATE_UNKNOWN.
                    if (ePortState == rfid.api.GPI_PORT_STATE.GPI_PORT_STATE_HIGH)
                    {
                        m_ePortState = GPI_PORT_STATE.GPI_PORT_STATE_HIGH;
                    }
                    else if (ePortState == rfid.api.GPI_PORT_STATE.GPI_PORT_STATE_LOW)
                    {
                        m_ePortState = GPI_PORT_STATE.GPI_PORT_STATE_LOW;
                    }
                    else
                    {
                        m_ePortState = GPI_PORT_STATE.GPI_PORT_STATE_UNKNOWN;
                    }

                    return m_ePortState;
                }
            }
            #endregion Properties
        }
    }
}
