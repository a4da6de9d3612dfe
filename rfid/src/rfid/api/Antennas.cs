/*
 * Wraps a reader's antennas as a 1-based collection of AntennaProperties objects. Each one
 * forwards get and set calls for its own antenna number, together with the reader handle, to the
 * shared RfidApi4Abstract driver object. The collection builds one AntennaProperties per antenna
 * at construction and nothing here adds or removes any later. The collection-level SetRFMode and
 * SetConfig go to the driver with antenna number 0 instead. Every driver call returns an
 * RFIDResults code, and any value other than RFID_API_SUCCESS is passed to
 * ProcessErrorCode.ThrowException with the operation name. The nested Config, AntennaRfConfig,
 * SingulationControl, RFMode and PhysicalProperties classes are plain data holders that the driver
 * fills or reads.
 */
using System;
using System.Collections;

namespace rfid.api
{
    /// <summary>
    ///     Settings for Antennas
    /// </summary>
    public class Antennas
    {
        #region Declarations

        #region Public  Properties(s)
        #endregion

        #region Declarations
        /// <summary>
        /// One AntennaProperties per antenna, in antenna order, so list position p holds antenna p
        /// + 1.
        /// </summary>
        private ArrayList m_Antennas;
        /// <summary>
        /// Reader handle passed unchanged to every driver call made here and in each
        /// AntennaProperties.
        /// </summary>
        internal IntPtr m_hReaderHandle;    
        /// <summary>
        /// Antenna numbers 1 to nNumAntenna, filled in step with m_Antennas by the constructor.
        /// </summary>
        private ushort[] m_AvailableAntennas;
        /// <summary>
        /// Driver object shared with every AntennaProperties and also handed to ProcessErrorCode
        /// when an error is reported.
        /// </summary>
        private RfidApi4Abstract m_rfidApi4Abstract;
        #endregion Declarations

        #endregion

        #region Constructor(s)
        /// <summary>
        /// Builds the fixed set of antennas: for nNumAntenna = 3 the loop creates AntennaProperties
        /// numbered 1, 2 and 3 and sets AvailableAntennas to {1, 2, 3}. With nNumAntenna = 0 both
        /// stay empty and every indexer access fails the range check.
        /// </summary>
        internal Antennas(IntPtr hReaderHandle, int nNumAntenna, RfidApi4Abstract rfidApi4Abstract)
        {
            m_hReaderHandle = hReaderHandle;
            m_rfidApi4Abstract = rfidApi4Abstract;
            m_Antennas = new ArrayList();
            m_AvailableAntennas = new ushort[nNumAntenna];
            for (int i = 0; i < nNumAntenna; i++)
            {
                // i + 1 makes antenna numbers 1-based, matching the indexer, which subtracts 1
                // before reading the list.
                AntennaProperties objAntenna = new AntennaProperties(m_hReaderHandle, (ushort)(i + 1), m_rfidApi4Abstract);
                m_Antennas.Add(objAntenna);
                m_AvailableAntennas[i] = (ushort)(i+1);
            }
        }

        #endregion

        #region Properties (3)

        /// <summary>
        /// Returns the number of Antennas.
        /// </summary>
        public int Length
        {
            // Equals the nNumAntenna given to the constructor, since nothing in this class adds to
            // or removes from the list afterwards.
            get { return m_Antennas.Count; }
        }

        /// <summary>
        /// AntennaProperties for the index passed.
        /// </summary>
        public AntennaProperties this[int index]
        {
            get
            {
                // Antennas are addressed from 1: with 4 antennas, this[1] reads list slot 0 and
                // this[4] reads slot 3, while this[0], negative indexes and this[5] fall through
                // to the InvalidUsageException.
                if ((index > 0) && (index <= m_Antennas.Count))
                {
                    return (AntennaProperties)m_Antennas[index - 1];
                }
                throw new InvalidUsageException("AntennaProperties[] : ", Resources.GetString("ERROR_INDEXOUTOFRANGE"));
            }
        }

        /// <summary>
        /// Returns the available anetnnas configured.
        /// </summary>
        public ushort[] AvailableAntennas
        {
            // Returns the field itself rather than a copy, so a caller writing into the array
            // changes what later reads of this property return.
            get { return m_AvailableAntennas; }
        }

        #endregion Properties

        #region Methods
        /// <summary>
        /// Sets the RF Mode on all the enabled antennas.
        /// </summary>
        public void SetRFMode(RFMode antennaRFMode)
        {
            // A null mode is reported as RFID_API_PARAM_ERROR without contacting the driver; the
            // return keeps the driver call from running with null if the error call comes back.
            if (antennaRFMode == null)
            {
                ProcessErrorCode.ThrowException(m_hReaderHandle, "SetRFMode - antennaRFMode is null", RFIDResults.RFID_API_PARAM_ERROR, false, m_rfidApi4Abstract);
                return;
            }
            // Antenna number 0 lies outside the 1-based numbering used by AntennaProperties; this
            // is the call the summary describes as covering all enabled antennas, while
            // AntennaProperties.SetRFMode passes its own number.
            RFIDResults ret = m_rfidApi4Abstract.SetRFMode(m_hReaderHandle, 0, antennaRFMode);
            if (ret != RFIDResults.RFID_API_SUCCESS)
            {
                ProcessErrorCode.ThrowException(m_hReaderHandle, "SetRFMode", ret, true, m_rfidApi4Abstract);
            }            
        }

        /// <summary>
        /// This method sets the configuration of all the enabled antennas.
        /// </summary>
        /// <returns>void</returns>
        public void SetConfig(Config antennaConfig)
        {
            // Same guard as SetRFMode: the parameter error is raised locally, and the return keeps
            // the driver from ever receiving null.
            if (antennaConfig == null)
            {
                ProcessErrorCode.ThrowException(m_hReaderHandle, "SetConfig - antennaConfig is null", RFIDResults.RFID_API_PARAM_ERROR, false, m_rfidApi4Abstract);
                return;
            }
            // Uses antenna number 0 like the collection-level SetRFMode, whereas
            // AntennaProperties.SetConfig sends one antenna's number.
            RFIDResults ret = m_rfidApi4Abstract.SetAntennaConfig(m_hReaderHandle, 0, antennaConfig);
            if (ret != RFIDResults.RFID_API_SUCCESS)
            {
                ProcessErrorCode.ThrowException(m_hReaderHandle, "SetConfig", ret, true, m_rfidApi4Abstract);
            } 
        }
        #endregion Methods

        /// <summary>
        /// Handle to one antenna that holds only its 1-based number, the reader handle and the
        /// driver. It caches no settings, so every getter fetches fresh data from the driver and
        /// every setter writes straight through.
        /// </summary>
        public class AntennaProperties
        {
            #region Declarations(s)
            private ushort m_nIndex;
            internal IntPtr m_hReaderHandle;
            private RfidApi4Abstract m_rfidApi4Abstract;
            #endregion Declarations(s)

            #region Constructor(s)
            /// <summary>
            /// Created here only by the Antennas constructor, with nIndex counting up from 1.
            /// </summary>
            internal AntennaProperties(IntPtr hReaderHandle, ushort nIndex, RfidApi4Abstract rfidApi4Abstract)
            {
                m_nIndex = nIndex;
                m_rfidApi4Abstract = rfidApi4Abstract;
                m_hReaderHandle = hReaderHandle;
            }

            #endregion

            #region Properties (1)
            public ushort Index
            {
                get
                {
                    return m_nIndex;
                }
            }

            #endregion

            #region Methods (13)
            public PhysicalProperties GetPhysicalProperties()
            {
                PhysicalProperties antennaPhysicalProp = new PhysicalProperties();
                RFIDResults ret;
                // Passes the two internal fields of a new PhysicalProperties by ref, so the driver
                // writes the connected flag and the gain straight into them.
                ret = m_rfidApi4Abstract.GetPhysicalAntennaProperties(m_hReaderHandle, m_nIndex, ref antennaPhysicalProp.m_Connected, ref antennaPhysicalProp.m_AntennaGain);
                if (ret != RFIDResults.RFID_API_SUCCESS)
                {
                    ProcessErrorCode.ThrowException(m_hReaderHandle, "GetPhysicalProperties", ret, true, m_rfidApi4Abstract);
                }
                return antennaPhysicalProp;
            }

            /// <summary>
            /// Gets the configurations for a particular Antenna.
            /// </summary>
            /// <returns></returns>
            public Config GetConfig()
            {
                Config antennaConfig = new Config();
                RFIDResults ret;
                // Config goes by ref, so the driver may fill the new object or put a different one
                // in the variable; the method returns whatever the variable holds afterwards.
                ret = m_rfidApi4Abstract.GetAntennaConfig(m_hReaderHandle, m_nIndex, ref antennaConfig);
                if (ret != RFIDResults.RFID_API_SUCCESS)
                {
                    ProcessErrorCode.ThrowException(m_hReaderHandle, "GetConfig", ret, true, m_rfidApi4Abstract);
                }
                return antennaConfig;
            }

            /// <summary>
            /// Sets the Configurations for a particular antenna
            /// </summary>
            /// <param name="antennaConfig"></param>
            public void SetConfig(Config antennaConfig)
            {
                // A null config is reported as a parameter error before any driver call, and the
                // return keeps it from reaching the driver.
                if (antennaConfig == null)
                {
                    ProcessErrorCode.ThrowException(m_hReaderHandle, "SetConfig - antennaConfig is null", RFIDResults.RFID_API_PARAM_ERROR, false, m_rfidApi4Abstract);
                    return;
                }
                // Writes only this antenna's settings, keyed by m_nIndex, unlike the
                // collection-level SetConfig, which sends 0.
                RFIDResults ret = m_rfidApi4Abstract.SetAntennaConfig(m_hReaderHandle, m_nIndex, antennaConfig);
                if (ret != RFIDResults.RFID_API_SUCCESS)
                {
                    ProcessErrorCode.ThrowException(m_hReaderHandle, "SetConfig", ret, true, m_rfidApi4Abstract);
                } 
            }

            /// <summary>
            /// Sets the Antenna Rf Config for an antenna
            /// </summary>
            /// <param name="antennaRfConfig"></param>
            public void SetRfConfig(AntennaRfConfig antennaRfConfig)
            {
                // Null guard as in SetConfig: the parameter error is reported and the driver is
                // not called.
                if (antennaRfConfig == null)
                {
                    ProcessErrorCode.ThrowException(m_hReaderHandle, "SetRfConfig - antennaRfConfig is null", RFIDResults.RFID_API_PARAM_ERROR, false, m_rfidApi4Abstract);
                    return;
                }
                RFIDResults ret = m_rfidApi4Abstract.SetAntennaRfConfig(m_hReaderHandle, m_nIndex, antennaRfConfig);
                if (ret != RFIDResults.RFID_API_SUCCESS)
                {
                    ProcessErrorCode.ThrowException(m_hReaderHandle, "Set RF Config", ret, true, m_rfidApi4Abstract);
                } 
            }
            public AntennaRfConfig GetRfConfig()
            {
                // The new AntennaRfConfig already carries a stop-trigger object from its
                // constructor. It is passed without ref, so the driver can only fill in its
                // members, and this same instance is returned.
                AntennaRfConfig antennaRfConfig = new AntennaRfConfig();
                RFIDResults ret = m_rfidApi4Abstract.GetAntennaRfConfig(m_hReaderHandle, m_nIndex, antennaRfConfig);
                if (ret != RFIDResults.RFID_API_SUCCESS)
                {
                    ProcessErrorCode.ThrowException(m_hReaderHandle, "Get RF Config", ret, true, m_rfidApi4Abstract);
                }
                return antennaRfConfig;
            }

            public SingulationControl GetSingulationControl()
            {
                SingulationControl antennaSingulationControl = new SingulationControl();
                // Passed by ref like GetConfig, so the returned object is whichever one the
                // variable holds after the call; a new SingulationControl already has a non-null
                // Action.
                RFIDResults ret = m_rfidApi4Abstract.GetSingulationControl(m_hReaderHandle, m_nIndex, ref antennaSingulationControl);
                if (ret != RFIDResults.RFID_API_SUCCESS)
                {
                    ProcessErrorCode.ThrowException(m_hReaderHandle, "GetSingulationControl", ret, true, m_rfidApi4Abstract);
                }

                return antennaSingulationControl;
            }

            public void SetSingulationControl(SingulationControl antennaSingulationControl)
            {
                // Null guard: a missing argument is reported as RFID_API_PARAM_ERROR and the
                // driver is not called.
                if (antennaSingulationControl == null)
                {
                    ProcessErrorCode.ThrowException(m_hReaderHandle, "SetSingulationControl - antennaSingulationControl is null", RFIDResults.RFID_API_PARAM_ERROR, false, m_rfidApi4Abstract);
                    return;
                }
                RFIDResults ret = m_rfidApi4Abstract.SetSingulationControl(m_hReaderHandle, m_nIndex, antennaSingulationControl);
                if (ret != RFIDResults.RFID_API_SUCCESS)
                {
                    ProcessErrorCode.ThrowException(m_hReaderHandle, "SetSingulationControl", ret, true, m_rfidApi4Abstract);
                }                            
            }

            public RFMode GetRFMode()
            {
                RFMode antennaRFMode = new RFMode();
                // A new RFMode starts with TableIndex and Tari at 0; the by-ref driver call
                // supplies this antenna's values, and the variable's final object is returned.
                RFIDResults ret = m_rfidApi4Abstract.GetRFMode(m_hReaderHandle, m_nIndex, ref antennaRFMode);
                if (ret != RFIDResults.RFID_API_SUCCESS)
                {
                    ProcessErrorCode.ThrowException(m_hReaderHandle, "GetRFMode", ret, true, m_rfidApi4Abstract);
                }
                return antennaRFMode;
            }

            /// <summary>
            /// Sets the RF Mode of the antenna
            /// </summary>
            /// <param name="antennaRFMode"></param>
            public void SetRFMode(RFMode antennaRFMode)
            {
                // Null guard matching the collection-level SetRFMode, but the later driver call
                // uses this antenna's number instead of 0.
                if (antennaRFMode == null)
                {
                    ProcessErrorCode.ThrowException(m_hReaderHandle, "SetRFMode - antennaRFMode is null", RFIDResults.RFID_API_PARAM_ERROR, false, m_rfidApi4Abstract);
                    return;
                }
                RFIDResults ret = m_rfidApi4Abstract.SetRFMode(m_hReaderHandle, m_nIndex, antennaRFMode);
                if (ret != RFIDResults.RFID_API_SUCCESS)
                {
                    // Unlike the other error messages, this one appends the result code formatted
                    // with "f", which puts the enum member name (or its flag names) into the text.
                    ProcessErrorCode.ThrowException(m_hReaderHandle, "SetRFMode - " + ret.ToString("f"), ret, true, m_rfidApi4Abstract);
                }                
            }
            #endregion Methods
        }    
        

        #region Physical Properties

        /// <summary>
        /// Represents the Physical Properties of the Antenna.
        /// </summary>
        public class PhysicalProperties
        {
            #region Declaration
            /// <summary>
            /// Internal rather than private so GetPhysicalProperties can pass them by ref to the
            /// driver; callers see them only through the read-only properties below.
            /// </summary>
            internal bool m_Connected;
            internal uint m_AntennaGain;
            #endregion Declaration

            #region Constructor

            /// <summary>
            /// Represents the default constructor.
            /// </summary>
            public PhysicalProperties()
            {
            }

            #endregion Constructor

            #region Public Properties

            /// <summary>
            /// Indicates whether the antenna is connected.
            /// </summary>
            public bool IsConnected
            {
                get { return m_Connected; } 
            }

            /// <summary>
            /// Antenna Gain value.
            /// </summary>
            public uint AntennaGain
            {
                get { return m_AntennaGain; }                
            }
            #endregion Public Properties
        }

        #endregion

        #region  RF Tag Config

        /// <summary>
        /// Represents config parameters to configure RF tags.
        /// </summary>
        public class AntennaRfConfig
        {
            #region Declaration(s)
            /// <summary>
            /// Created in the constructor, so a fresh AntennaRfConfig never starts with a null
            /// trigger, though the public setter still accepts null.
            /// </summary>
            private AntennaStopTrigger m_AntennaStopTriggerConfig;
            private ushort m_nReceiveSensitivityIndex;
            private ushort m_nTransmitPowerIndex;
            private ushort m_nTransmitFrequencyIndex;
            private uint m_rfModeTableIndex;
            private uint m_Tari;
            private ushort m_TransmitPort;
            private ushort m_ReceivePort;
            #endregion Declaration(s)

            #region Enum(s)
            /// <summary>
            /// Stop-trigger settings with plain get and set and no validation; the type and the
            /// condition value start at their type defaults.
            /// </summary>
            public class AntennaStopTrigger
            {
                private ANTENNA_STOP_TRIGGER_TYPE m_StopTriggerType;
                private ushort m_AntennaStopConditionValue;
                public ANTENNA_STOP_TRIGGER_TYPE StopTriggerType
                {
                    get { return m_StopTriggerType; }
                    set { m_StopTriggerType = value; }
                }
                public ushort AntennaStopConditionValue
                {
                    get { return m_AntennaStopConditionValue; }
                    set { m_AntennaStopConditionValue = value; }
                }
            }
            #endregion Enum(s)

            #region Constructor(s)
            /// <summary>
            /// Initialize Constructor for class.
            /// </summary>
            public AntennaRfConfig()
            {
                m_AntennaStopTriggerConfig = new AntennaStopTrigger();
            }        

            #endregion

            #region Properties(s)
            ///<summary>
            ///Gets or Sets the Antenna Stop Trigger.
            ///</summary>
            public AntennaStopTrigger AntennaStopTriggerConfig
            {
                get { return m_AntennaStopTriggerConfig; }
                set { m_AntennaStopTriggerConfig = value; }
            }
            /// <summary>
            /// Gets or Sets the Receive Sensitivity Index.
            /// </summary>
            public ushort ReceiveSensitivityIndex
            {
                get { return m_nReceiveSensitivityIndex; }
                set { m_nReceiveSensitivityIndex  = value; }
            }

            /// <summary>
            /// Gets or Sets the Transmit Power Index.
            /// </summary>
            public ushort TransmitPowerIndex
            {
                get { return m_nTransmitPowerIndex;  }
                set { m_nTransmitPowerIndex = value; }
            }

            /// <summary>
            /// Gets or Sets the Transmit Frequency Index.
            /// </summary>
            public ushort TransmitFrequencyIndex
            {
                get { return m_nTransmitFrequencyIndex; }
                set { m_nTransmitFrequencyIndex = value; }
            }

            /// <summary>
            /// Gets or Sets the RF Mode Table Index.
            /// </summary>
            public uint RfModeTableIndex
            {
                get { return m_rfModeTableIndex; }
                set { m_rfModeTableIndex = value; }
            }

            /// <summary>
            /// Gets or Sets Tari value.
            /// </summary>
            public uint Tari
            {
                get { return m_Tari; }
                set { m_Tari = value; }
            }

            /// <summary>
            /// Gets or Sets Tx port value.
            /// </summary>
            public ushort TransmitPort
            {
                get { return m_TransmitPort; }
                set { m_TransmitPort = value; }
            }
            /// <summary>
            /// Gets or Sets Rx port value.
            /// </summary>
            public ushort ReceivePort
            {
                get { return m_ReceivePort; }
                set { m_ReceivePort = value; }
            }
            #endregion Properties(s)
        }

        #endregion RF Tag Config

        #region Config

        /// <summary>
        /// Represents basic configuration for an antenna.
        /// </summary>
        public class Config
        {
            #region Declaration(s)
            /// <summary>
            /// Only the three index fields that AntennaRfConfig also carries; Config is what
            /// SetConfig and GetConfig exchange with the driver.
            /// </summary>
            private ushort m_nReceiveSensitivityIndex;
            private ushort m_nTransmitPowerIndex;
            private ushort m_nTransmitFrequencyIndex;
            #endregion Declaration(s)

            #region Constructor(s)
            /// <summary>
            /// Gets or Sets the Receive Sensitivity Index.
            /// </summary>
            public ushort ReceiveSensitivityIndex
            {
                get { return m_nReceiveSensitivityIndex; }
                set { m_nReceiveSensitivityIndex = value; }
            }

            /// <summary>
            /// Gets or Sets the Transmit Power Index.
            /// </summary>
            public ushort TransmitPowerIndex
            {
                get { return m_nTransmitPowerIndex; }
                set { m_nTransmitPowerIndex = value; }
            }

            /// <summary>
            /// Gets or Sets the Transmit Frequency Index.
            /// </summary>
            public ushort TransmitFrequencyIndex
            {
                get { return m_nTransmitFrequencyIndex; }
                set { m_nTransmitFrequencyIndex = value; }
            }

            /// <summary>
            /// Initialize Constructor for class.
            /// </summary>
            public Config()
            {
                // Zeros match the defaults C# gives these fields anyway, so both constructors
                // leave every index explicitly set.
                m_nReceiveSensitivityIndex = 0;
                m_nTransmitPowerIndex = 0;
                m_nTransmitFrequencyIndex = 0;
            }
            /// <summary>
            /// Initialize Constructor for class.
            /// </summary>
            public Config(ushort receiveSensitivityIndex, ushort transmitPowerIndex, ushort transmitFrequencyIndex) 
            {
                m_nReceiveSensitivityIndex = receiveSensitivityIndex;
                m_nTransmitPowerIndex = transmitPowerIndex;
                m_nTransmitFrequencyIndex = transmitFrequencyIndex;
            }
            #endregion Constructor(s)
        }

        #endregion Config

        #region Singulation Control
        /// <summary>
        /// Exchanged with the driver by GetSingulationControl and SetSingulationControl. Session,
        /// population and transit time are plain values with no range checks, and Action holds the
        /// state-aware part.
        /// </summary>
        public class SingulationControl
        {
            #region Declaration(s)
            private SESSION m_Session;
            private ushort m_TagPopulation;
            private ushort m_TagTransitTime;
            #endregion Declaration(s)

            #region Properties
            /// <summary>
            /// Session value to inventory with.
            /// </summary>
            public SESSION Session
            {
                get { return m_Session; }
                set { m_Session = value; }
            }

            /// <summary>
            /// Length of tag population for which the singulation algoprithm would optimize (sets Q value)
            /// </summary>
            public ushort TagPopulation
            {
                get { return m_TagPopulation; }
                set { m_TagPopulation = value; }
            }

            /// <summary>
            /// Expected maximum time required for the tag to come into the field of the antenna and start responding with in milliseconds.
            /// </summary>
            public ushort TagTransitTime
            {
                get { return m_TagTransitTime; }
                set { m_TagTransitTime = value; }
            }
            #endregion Properties

            #region Action Properties
            /// <summary>
            /// Action to perform on Singulation. 
            /// </summary>
            public SingulationAction Action;

            /// <summary>
            /// Constructor for Class
            /// </summary>
            public SingulationControl()
            {
                // Action is a public field created here, so a new SingulationControl has a usable
                // Action, though callers may replace it or set it to null.
                Action = new SingulationAction();
            }
            #endregion Action Properties

            #region Class Singulation Action
            /// <summary>
            /// PerformStateAwareSingulationAction starts false, and the inventory state and SL flag
            /// start at their enum defaults until set.
            /// </summary>
            public class SingulationAction
            {
                #region Declaration(s)
                private bool m_PerformStateAwareSingulationAction;
                private INVENTORY_STATE m_InventoryState;
                private SL_FLAG m_SLFlag;
                #endregion Declaration(s)

                #region Properties
                /// <summary>
                /// Perform state aware singulation action. 
                /// Tells whether to perform state aware singulation action or not.
                /// </summary>
                public bool PerformStateAwareSingulationAction
                {
                    get { return m_PerformStateAwareSingulationAction; }
                    set { m_PerformStateAwareSingulationAction = value; }
                }

                /// <summary>
                /// Inventory State. 
                /// </summary>
                public INVENTORY_STATE InventoryState
                {
                    get { return m_InventoryState; }
                    set { m_InventoryState = value; }
                }

                /// <summary>
                /// Singulation Flag. 
                /// </summary>
                public SL_FLAG SLFlag
                {
                    get { return m_SLFlag; }
                    set { m_SLFlag = value; }
                }
                #endregion Properties
            }
            #endregion Class Singulation Action

        }

        #endregion Singulation Control

        #region RF Mode 

        /// <summary>
        ///  RF mode information of an antenna
        /// </summary>
        public class RFMode
        {
            /// <summary>
            /// Both start at 0 from the parameterless constructor; the two-argument constructor
            /// sets them directly.
            /// </summary>
            private uint m_TableIndex;
            private uint m_Tari;
            
            /// <summary>
            /// Constructor for class.
            /// </summary>
            public RFMode()
            {
                m_TableIndex = 0;
                m_Tari = 0;
            }

            public RFMode(uint tableIndex, uint tari)
            {
                m_TableIndex = tableIndex;
                m_Tari = tari;
            }

            /// <summary>
            /// Gets or sets RF Mode Table Index.
            /// </summary>
            public uint TableIndex
            {
                get { return m_TableIndex; }
                set { m_TableIndex = value; }
            }

            public uint Tari
            {
                get { return m_Tari; }
                set { m_Tari = value; }
            }
        }

        #endregion RF Mode
    }
}
