using System;

namespace rfid.api
{
    /// <summary>
    /// 
    /// The RF Survey event reporting configuration.
    /// 
    /// </summary>
    public class RFSurveyEventReportInfo
    {
        private RFSURVEY_EVENT_REPORT_TRIGGER m_reportNewRFSurveyEvent;
        private ushort m_newRFSurveyEventModeratedTimeoutMilliseconds;

        private RFSURVEY_EVENT_REPORT_TRIGGER m_reportRFSurveyInvisibleEvent;
        private ushort m_RFSurveyInvisibleEventModeratedTimeoutMilliseconds;

        private RFSURVEY_EVENT_REPORT_TRIGGER m_reportRFSurveyBackToVisibilityEvent;
        private ushort m_RFSurveyBackToVisibilityModeratedTimeoutMilliseconds;


        /// <summary>
        /// 
        /// Specifies if new RF Survey Events should be immediately reported
        ///
        /// </summary>
        /// 
        public RFSURVEY_EVENT_REPORT_TRIGGER ReportNewRFSurveyEvent
        {
            get
            {
                return m_reportNewRFSurveyEvent;
            }
            set
            {
                m_reportNewRFSurveyEvent = value;
            }
        }

        /// <summary>
        /// 
        /// Specifies for how long should the RF Survey Events remain moderated
        /// before the next RF Survey Event is reported.
        ///
        /// </summary>
        /// 
        public ushort NewRFSurveyEventModeratedTimeoutMilliseconds
        {
            get
            {
                return m_newRFSurveyEventModeratedTimeoutMilliseconds;
            }
            set
            {
                m_newRFSurveyEventModeratedTimeoutMilliseconds = value;
            }
        }

        /// <summary>
        /// 
        /// Specifies if new RF Survey Invisible Events should be immediately reported
        ///
        /// </summary>
        /// 
        public RFSURVEY_EVENT_REPORT_TRIGGER ReportRFSurveyInvisibleEvent
        {
            get
            {
                return m_reportRFSurveyInvisibleEvent;
            }
            set
            {
                m_reportRFSurveyInvisibleEvent = value;
            }
        }

        /// <summary>
        /// 
        /// Specifies for how long should the RF Survey Invisible Events remain moderated
        /// before the next RF Survey Event is reported.
        ///
        /// </summary>
        /// 
        public ushort RFSurveyInvisibleEventModeratedTimeoutMilliseconds
        {
            get
            {
                return m_RFSurveyInvisibleEventModeratedTimeoutMilliseconds;
            }
            set
            {
                m_RFSurveyInvisibleEventModeratedTimeoutMilliseconds = value;
            }
        }

        /// <summary>
        /// 
        /// Specifies if new RF Survey's transition to visibility Events should be immediately reported
        ///
        /// </summary>
        /// 
        public RFSURVEY_EVENT_REPORT_TRIGGER ReportTagBackToVisibilityEvent
        {
            get
            {
                return m_reportRFSurveyBackToVisibilityEvent;
            }
            set
            {
                m_reportRFSurveyBackToVisibilityEvent = value;
            }
        }

        /// <summary>
        /// 
        /// Specifies for how long should the RF Survey's transition to visibility Events remain moderated
        /// before the next RF Survey Event is reported.
        ///
        /// </summary>
        /// 
        public ushort RFSurveyBackToVisibilityModeratedTimeoutMilliseconds
        {
            get
            {
                return m_RFSurveyBackToVisibilityModeratedTimeoutMilliseconds;
            }
            set
            {
                m_RFSurveyBackToVisibilityModeratedTimeoutMilliseconds = value;
            }
        }
        /// <summary>
        /// All three event kinds default to IMMEDIATE reporting with a moderated timeout of 0 ms.
        /// </summary>
        internal RFSurveyEventReportInfo()
        {
            m_reportNewRFSurveyEvent = RFSURVEY_EVENT_REPORT_TRIGGER.IMMEDIATE;
            m_newRFSurveyEventModeratedTimeoutMilliseconds = 0;

            m_reportRFSurveyInvisibleEvent = RFSURVEY_EVENT_REPORT_TRIGGER.IMMEDIATE;
            m_RFSurveyInvisibleEventModeratedTimeoutMilliseconds = 0;

            m_reportRFSurveyBackToVisibilityEvent = RFSURVEY_EVENT_REPORT_TRIGGER.IMMEDIATE;
            m_RFSurveyBackToVisibilityModeratedTimeoutMilliseconds = 0;

        }
    }

    /// <summary>
    /// Holds pre-filters in the order they were added. On the reader's list, entries are added or
    /// removed only after the reader call succeeds, so the list reflects what the reader accepted.
    /// </summary>
    public class PreFilters
    {

        System.Collections.ArrayList m_PreFilters;
        internal RfidApi4Abstract m_rfidApi4Abstract;
        internal IntPtr m_hReaderHandle;
        internal bool m_localStorage;

        /// <summary>
        /// A local list (localStorage true, as an AntennaConfig holds) keeps its filters without
        /// the reader. Otherwise the handle and API object, not set by this constructor, must be
        /// assigned before Add or Delete is called.
        /// </summary>
        internal PreFilters(bool localStorage)
        {
            m_localStorage = localStorage;
            m_PreFilters = new System.Collections.ArrayList();
        }

        /// <summary>
        /// 
        /// Number of Prefilters on the Reader
        ///
        /// </summary>
        /// 
        public int Length
        {
            get
            {
                return m_PreFilters.Count;
            }
        }

        /// <summary>
        /// 
        /// PreFilter[] Array implementation of the get method.
        /// PreFilters[1] == PreFilter_ID -1 == Array Index - > PreFilterList.Get(PreFilter_ID -1)
        ///   - This API provides the PreFilter at a specified array index which is PreFilter_ID -1
        ///
        /// </summary>
        /// 
        public PreFilter this[int index]
        {
            get
            {

                // Valid indexes are 0 to Length - 1. Any other index throws InvalidUsageException
                // rather than ArgumentOutOfRangeException.
                if ((0 <= index) && (index < m_PreFilters.Count))
                {
                    return ((PreFilter)(m_PreFilters[index]));

                }
                else
                {
                    throw new InvalidUsageException("PreFilters[] : ", Resources.GetString("ERROR_INDEXOUTOFRANGE"));
                }
            }
        }


        /// <summary>
        /// 
        /// Adds the specified PreFilter to the Reader.
        ///
        /// </summary>
        /// 
        public void Add(PreFilter preFilter)
        {
            // The pattern must be non-null and have a nonzero bit count before the reader is
            // contacted. Otherwise InvalidUsageException is thrown and nothing is added.
            if (null == preFilter.TagPattern)
            {
                throw new InvalidUsageException("Add - TagMask", Resources.GetString("ERROR_PARAMETER_NULL"));
            }

            if (0 == preFilter.TagPatternBitCount)
            {
                throw new InvalidUsageException("Add - TagMaskLength is zero ", Resources.GetString("ERROR_PARAM_LENGTH_ZERO"));
            }

            RFIDResults result;
            // The reader is asked first, and the filter joins the local list only on success. A
            // failed add therefore leaves Length and the indexer unchanged. The call passes the
            // filter by ref, so it may fill in fields such as FilterIndex. A local list asks no reader.
            result = m_localStorage ? RFIDResults.RFID_API_SUCCESS : m_rfidApi4Abstract.AddPreFilter(m_hReaderHandle, ref preFilter);
            if (result != RFIDResults.RFID_API_SUCCESS)
            {
                ProcessErrorCode.ThrowException(m_hReaderHandle, "AddPreFilter", result, true, m_rfidApi4Abstract);
            }
            else
            {
                m_PreFilters.Add(preFilter);
            }
        }

        /// <summary>
        /// 
        /// This method deletes the specified PreFilter from the Reader.
        ///
        /// </summary>
        /// <param name="preFilter"></param>
        public void Delete(PreFilter preFilter)
        {
            RFIDResults result = m_localStorage ? RFIDResults.RFID_API_SUCCESS : m_rfidApi4Abstract.DeletePreFilter(m_hReaderHandle, preFilter);
            // RFID_FILTER_NO_FILTER counts as success here, so a filter the reader no longer holds
            // is still dropped from the local list. This keeps the list matching the reader.
            if (RFIDResults.RFID_API_SUCCESS != result && RFIDResults.RFID_FILTER_NO_FILTER != result)
            {
                ProcessErrorCode.ThrowException(m_hReaderHandle, "DeletePreFilter", result, true, m_rfidApi4Abstract);
            }
            else
            {
                m_PreFilters.Remove(preFilter);
            }
        }

        /// <summary>
        /// 
        /// This method deletes all PreFilters from the Reader.
        ///
        /// </summary>
        /// 
        public void DeleteAll()
        {
            //delete all prefilters from the reader
            for (int i = 0; i < m_PreFilters.Count; i--, i++)
            {
                Delete((PreFilter)(m_PreFilters[i]));
            }
        }





        /// <summary>
        /// 
        /// This class contains all the settings for configuring a Preiflter
        ///
        /// </summary>
        /// 
        public class PreFilter
        {
            private ushort m_nAntennaID;
            /// <summary>
            /// Filled in from the reader's response. It has no public setter.
            /// </summary>
            internal UInt32 m_nFilterIndex;
            private MEMORY_BANK m_eMemoryBank;
            private byte[] m_TagPattern;
            private UInt32 m_nTagPatternBitCount;
            private UInt32 m_nBitOffset;
            private FILTER_ACTION m_eFilterAction;
            private TRUNCATE_ACTION m_eTruncateAction;

            public StateAwareActionParams    StateAwareAction   ;
            public StateUnawareAction        StateUnawareAction ;

            /// <summary>
            /// A new filter targets the EPC bank on antenna 0 with no pattern. TagPattern and
            /// TagPatternBitCount must be set before Add accepts it.
            /// </summary>
            public PreFilter()
            {
                StateAwareAction = new StateAwareActionParams();
                StateUnawareAction = new StateUnawareAction();
                m_eFilterAction = FILTER_ACTION.FILTER_ACTION_DEFAULT;
                m_eMemoryBank = MEMORY_BANK.MEMORY_BANK_EPC;
                m_nAntennaID = 0;
                m_nFilterIndex = 0;
                m_nBitOffset = 0;
                m_nTagPatternBitCount = 0;
                m_TagPattern = null;
                m_eTruncateAction = TRUNCATE_ACTION.TRUNCATE_ACTION_UNSPECIFIED;


            }

            /// <summary> 
            /// Antenna ID
            /// </summary>
            public ushort AntennaID
            {
                get
                {
                    return m_nAntennaID;
                }
                set
                {
                    m_nAntennaID = value;
                }
            }


            /// <summary> 
            /// Prefilter Index which is returned by the Reader in the API response. Cannot be set by the User
            /// </summary>
            public UInt32 FilterIndex
            {
                get
                {
                    return m_nFilterIndex;
                }
            }

            /// <summary> 
            /// Memory bank
            /// </summary>
            public MEMORY_BANK MemoryBank
            {
                get
                {
                    return m_eMemoryBank;
                }
                set
                {
                    m_eMemoryBank = value;
                }
            }
            
            
            /// <summary> 
            /// Tag pattern
            /// </summary>
            public byte[] TagPattern
            {
                get
                {
                    return m_TagPattern;
                }
                set
                {
                    m_TagPattern = value;
                }
            }

            /// <summary> 
            /// Tag pattern bit count
            /// </summary>
            public UInt32 TagPatternBitCount
            {
                get
                {
                    return m_nTagPatternBitCount;
                }
                set
                {
                    m_nTagPatternBitCount = value;
                }
            }

            /// <summary> 
            /// Bit offset
            /// </summary>
            public UInt32 BitOffset
            {
                get
                {
                    return m_nBitOffset;
                }
                set
                {
                    m_nBitOffset = value;
                }
            }

            /// <summary> 
            /// Filter action
            /// </summary>
            public FILTER_ACTION FilterAction
            {
                get
                {
                    return m_eFilterAction;
                }
                set
                {
                    m_eFilterAction = value;
                }
            }

            /// <summary> 
            /// Truncate action
            /// </summary>
            public TRUNCATE_ACTION TruncateAction
            {
                get
                {
                    return m_eTruncateAction;
                }
                set
                {
                    m_eTruncateAction = value;
                }
            }
        }

        /// <summary>
        /// 
        /// This class stores contains all the settings for a invenotory state aware action  
        ///
        /// </summary>
        /// 
        public class StateAwareActionParams
        {
            private TARGET m_eTarget;
            private STATE_AWARE_ACTION m_eStateAwareAction;

            /// <summary>
            /// The defaults are target S0 with action INV_A_NOT_INV_B.
            /// </summary>
            internal StateAwareActionParams()
            {
                m_eStateAwareAction = STATE_AWARE_ACTION.STATE_AWARE_ACTION_INV_A_NOT_INV_B;
                m_eTarget = TARGET.TARGET_INVENTORIED_STATE_S0;
            }

            /// <summary> 
            /// Target for inventory action
            /// </summary>
            public TARGET Target
            {
                get
                {
                    return m_eTarget;
                }
                set
                {
                    m_eTarget = value;
                }
            }

            /// <summary> 
            /// Inventory action
            /// </summary>
            public STATE_AWARE_ACTION Action
            {
                get
                {
                    return m_eStateAwareAction;
                }
                set
                {
                    m_eStateAwareAction = value;
                }
            }
        }



        /// <summary>
        /// 
        /// This class stores contains all the settings for a invenotory state unaware action  
        ///
        /// </summary>
        /// 
        public class StateUnawareAction
        {
            private STATE_UNAWARE_ACTION m_eStateUnawareAction;

            internal StateUnawareAction()
            {
                // The default action is SELECT_NOT_UNSELECT.
                m_eStateUnawareAction = STATE_UNAWARE_ACTION.STATE_UNAWARE_ACTION_SELECT_NOT_UNSELECT;
            }

            /// <summary> 
            /// Inventory action
            /// </summary>
             public STATE_UNAWARE_ACTION Action
             {
                 get
                 {
                     return m_eStateUnawareAction;
                 }
                 set
                 {
                     m_eStateUnawareAction = value;
                 }
             }
        }
    }
    



    /// <summary>
    /// 
    /// PostFilter class - Contains all the post filters for the connected Reader. 
    /// Post filters are configured during inventory and are resident in Host API.
    /// The acccepted post filter tags are reported during inventory
    ///
    /// </summary>
    public class PostFilter
    {
        private MATCH_PATTERN m_ePostFilterMatchPattern;
        public TagPatternBase TagPatternA;
        public TagPatternBase TagPatternB;
        /// <summary>
        /// The RSSI limits in RssiRangeFilter apply only when this flag is true.
        /// </summary>
        private bool m_bUseRSSIRangeFilter;
        public RssiRangeFilter  RssiRangeFilter;


        /// <summary>
        /// By default the match pattern is A and the RSSI range filter is off. Both tag patterns
        /// and the RSSI filter start as empty objects rather than null.
        /// </summary>
        public PostFilter()
        {
            TagPatternA = new TagPatternBase();
            TagPatternB = new TagPatternBase();
            m_ePostFilterMatchPattern = MATCH_PATTERN.A;
            m_bUseRSSIRangeFilter = false;
            RssiRangeFilter = new RssiRangeFilter();
        }



        /// <summary>
        /// 
        /// Post filter Match Pattern parameters
        ///
        /// </summary>
        /// 
        public MATCH_PATTERN MatchPattern
        {
            get
            {
                return m_ePostFilterMatchPattern;
            }
            set
            {
                m_ePostFilterMatchPattern = value;
            }
        }

        /// <summary>
        /// 
        /// Post filter RSSI filter status
        ///
        /// </summary>
        /// 
        public bool UseRSSIRangeFilter
        {
            get
            {
                return m_bUseRSSIRangeFilter;
            }
            set
            {
                m_bUseRSSIRangeFilter = value;
            }
        }
    }





    /// <summary>
    /// 
    /// RFID Reader tag patterns
    ///
    /// </summary>
    public class TagPatternBase
    {
        private MEMORY_BANK m_eMemoryBank;
        private byte[] m_TagPattern;
        private UInt32 m_nTagPatternBitCount;
        private byte[] m_TagMask;
        private UInt32 m_nTagMaskBitCount;
        private UInt32 m_nBitOffset;

        /// <summary>
        /// A new pattern has no pattern or mask (both null) and zero bit counts, and targets the
        /// EPC bank at offset 0.
        /// </summary>
        public TagPatternBase()
        {
            m_eMemoryBank = MEMORY_BANK.MEMORY_BANK_EPC;
            m_TagPattern = null;
            m_nTagPatternBitCount = 0;
            m_nBitOffset = 0;

            m_nTagMaskBitCount = 0;
            m_TagMask = null;
        }

        /// <summary>
        /// 
        /// The memory bank on which to operate.
        ///
        /// </summary>
        /// 
        public MEMORY_BANK MemoryBank
        {
            get
            {
                return m_eMemoryBank;
            }
            set
            {
                m_eMemoryBank = value;
            }
        }

        /// <summary>
        /// 
        /// The post filter tag pattern. (Include 8 bytes for CRC, PC and Tag ID)
        ///
        /// </summary>
        /// 
        public Byte[] TagPattern
        {
            get
            {
                return m_TagPattern;
            }
            set
            {
                m_TagPattern = value;
            }
        }

        /// <summary>
        /// 
        /// Number of bits in the post filter tag pattern
        ///
        /// </summary>
        /// 
        public UInt32 TagPatternBitCount
        {
            get
            {
                return m_nTagPatternBitCount;
            }
            set
            {
                m_nTagPatternBitCount = value;
            }
        }

        /// <summary>
        /// 
        /// The post filter tag mask.
        ///
        /// </summary>
        /// 
        public Byte[] TagMask
        {
            get
            {
                return m_TagMask;
            }
            set
            {
                m_TagMask = value;
            }
        }

        /// <summary>
        /// 
        /// Number of bits in the post filter tag mask
        ///
        /// </summary>
        public UInt32 TagMaskBitCount
        {
            get
            {
                return m_nTagMaskBitCount;
            }
            set
            {
                m_nTagMaskBitCount = value;
            }
        }

        /// <summary>
        /// 
        /// Post filter bit offset
        ///
        /// </summary>
        /// 
        public UInt32 BitOffset
        {
            get
            {
                return m_nBitOffset;
            }
            set
            {
                m_nBitOffset = value;
            }
        }
    }

    /// <summary>
    /// 
    /// RFID Reader Rssi range filters
    ///
    /// </summary>
    public class RssiRangeFilter
    {

        /// <summary>
        /// Both limits are signed bytes, so the range is -128 to 127. Nothing checks that the lower
        /// limit is at or below the upper limit.
        /// </summary>
        private SByte m_peakRSSILowerLimit;
        private SByte m_peakRSSIUpperLimit;
        private MATCH_RANGE m_matchRange;
        public RssiRangeFilter()
        {

        }


        /// <summary>
        /// 
        /// RFID Reader Post filter RSSI lower limit range
        ///
        /// </summary>
        /// 
        public SByte PeakRSSILowerLimit
        {
            get
            {
                return m_peakRSSILowerLimit;
            }
            set
            {
                m_peakRSSILowerLimit = value;
            }
        }

        /// <summary>
        /// 
        /// RFID Reader Post filter RSSI upper limit range
        ///
        /// </summary>
        /// 
        public SByte PeakRSSIUpperLimit
        {
            get
            {
                return m_peakRSSIUpperLimit;
            }
            set
            {
                m_peakRSSIUpperLimit = value;
            }
        }

        /// <summary>
        /// 
        /// RFID Reader Post filter RSSI limit range pattern
        ///
        /// </summary>
        /// 
        public MATCH_RANGE MatchRange
        {
            get
            {
                return m_matchRange;
            }
            set
            {
                m_matchRange = value;
            }
        }

    }

    /// <summary>
    /// 
    /// Helper class to configure read point antenna parameters
    ///
    /// </summary>
    public class AntennaConfig
    {
        private RfidApi4Abstract m_rfidApi4Abstract;

        private ushort m_AntennaId;
        private PreFilters m_PrefilterList;
        private Antennas.AntennaRfConfig m_AntennaRfConfig;
        private Antennas.SingulationControl m_SingulationControl;

        /// <summary>
        /// 
        /// Antenna ID
        ///
        /// </summary>
        /// 
        public ushort AntennaId
        {
            get
            {
                return m_AntennaId;
            }
            set
            {
                m_AntennaId = value;
            }

        }
        /// <summary>
        /// 
        /// List of Prefilter to be set
        ///
        /// </summary>
        /// 
        public PreFilters PrefilterList
        {
            get
            {
                return m_PrefilterList;
            }
            set
            {
                m_PrefilterList = value;
            }
        }

        /// <summary>
        /// 
        /// Antenna RF config class containing all the RF config parameters
        ///
        /// </summary>
        /// 
        public Antennas.AntennaRfConfig AntennaRfConfig
        {
            get
            {
                return m_AntennaRfConfig;
            }
            set
            {
                m_AntennaRfConfig = value;
            }
        }

        /// <summary>
        /// 
        /// Singulation control class containing all the singulation control parameters
        ///
        /// </summary>
        /// 
        public Antennas.SingulationControl SingulationControl
        {
            get
            {
                return m_SingulationControl;
            }
            set
            {
                m_SingulationControl = value;
            }
        }


        public AntennaConfig(ushort antennaId)
        {
            m_AntennaId = antennaId;
            // Each AntennaConfig gets its own PreFilters, created with localStorage set to true.
            m_PrefilterList = new PreFilters(true);
            m_SingulationControl = null;
            AntennaRfConfig = null;
        }


        /// <summary>
        /// 
        /// Constructor for the AntennaConfig class. All the three parameters are initialized
        ///
        /// </summary>
        /// 
        public AntennaConfig(ushort antennaId, PreFilters preFilters, Antennas.AntennaRfConfig antennaRfConfig, Antennas.SingulationControl singulationControl)
        {
            m_AntennaId = antennaId;
            m_PrefilterList = new PreFilters(true);

            //NOTE : Constructor is copying the preFiltes
            if (null != preFilters)
            {
                // Copies the caller's filters one at a time through Add, so the new list passes
                // the same null-pattern and zero-bit-count checks as a normal Add.
                for (int i = 0; i < preFilters.Length; i++)
                {
                    m_PrefilterList.Add(preFilters[i]);
                }
            }

            // A null argument leaves the field null; otherwise the caller's object is stored as it
            // is.
            if (null != singulationControl)
            {
                m_SingulationControl = singulationControl;
            }
            else
            {
                m_SingulationControl = null;
            }

            if (null != antennaRfConfig)
            {
                AntennaRfConfig = antennaRfConfig;
            }
            else
            {
                AntennaRfConfig = null;
            }

        }

    }


    /// <summary>
    /// The Config class provides methods and properties to configure duty cycle, 
    /// radio power state, antennas, GPIs, GPOs, Rf survey searchMode, Rf survey session,report config and zones.
    /// </summary>
    public class Config
    {

        internal ReaderCapabilities m_ReaderCaps;
        private Antennas m_Antennas;
        private GPIs m_GPI;
        private GPOs m_GPO;
        private Zones m_Zones;

        internal IntPtr m_hReaderHandle;

        private const int DEFAULT_READTAGS_COUNT=10;
        private const int DEFAULT_RFSURVEY_COUNT=10;

        private int m_nDefaultReadTagsCount;
        private int m_nDefaultRFSurveyCount;
        private TRACE_LEVEL m_eTraceLevel;
        RADIO_POWER_STATE m_eRadioPowerState;

        internal delegate void TagStorageSettingsChangeHandler();
        internal delegate void RFSurveyStorageSettingsChangeHandler();

        internal TagStorageSettingsChangeHandler m_TagStorageSettingsChangeHandler;
        internal RFSurveyStorageSettingsChangeHandler m_RFSurveyStorageSettingsChangeHandler;
        internal UInt16 m_DutyCycleIndex;

        internal SLED_BATTERY_STATUS m_SledBatteryStatus;
        internal RfidApi4Abstract m_rfidApi4Abstract;

        /// <summary>
        /// Both default counts start at 10, tracing starts off and the duty cycle index starts at
        /// 0. The child objects are built on first access.
        /// </summary>
        internal Config()
        {
            m_nDefaultReadTagsCount = DEFAULT_READTAGS_COUNT;
            m_nDefaultRFSurveyCount = DEFAULT_RFSURVEY_COUNT;
            m_eTraceLevel = TRACE_LEVEL.TRACE_LEVEL_OFF;
            m_DutyCycleIndex = 0;
            m_Antennas = null;
            m_GPI = null;
            m_GPO = null;
        }

        /// <summary>
        /// Sets the callback that runs after tag storage settings are set or read. It must be
        /// called before those methods are used.
        /// </summary>
        internal void Init(TagStorageSettingsChangeHandler tagStorageSettingsChangeHandler)
        {
            m_TagStorageSettingsChangeHandler = tagStorageSettingsChangeHandler;
        }

        /// <summary>
        /// 
        /// The Index of the Duty cycle.
        /// The RFID Module continues scanning/reading/operating upto 20 sec(0-20 sec). 
        /// Index corresponds to a certain duration in the 0-20 sec duty cycle range. 
        /// The 0th index correspond to max duration. The last (12th) index corresponds to no duty cycle.
        /// Default: Max Duty cycle
        ///
        /// </summary>
        /// 
        public UInt16 DutyCycleIndex
        {

            get
            {
                
                // The getter reads the index from the reader on every call and refreshes the cache
                // with it, so the value can differ from what was last set.
                RFIDResults result = m_rfidApi4Abstract.GetDutyCycle(m_hReaderHandle,ref m_DutyCycleIndex);
                if (result != RFIDResults.RFID_API_SUCCESS)
                {
                    ProcessErrorCode.ThrowException(m_hReaderHandle, "GetDutyCycle", result,true ,m_rfidApi4Abstract);
                }

                return m_DutyCycleIndex;
            }
            set
            {

                RFIDResults result = m_rfidApi4Abstract.SetDutyCycle(m_hReaderHandle,value);
                if (result != RFIDResults.RFID_API_SUCCESS)
                {
                    ProcessErrorCode.ThrowException(m_hReaderHandle, "SetDutyCycle", result, true, m_rfidApi4Abstract);
                }
                // The cached index is updated only after a successful set, provided ThrowException
                // throws on failure.
                m_DutyCycleIndex = value;
            }
        }

        /// <summary>
        /// 
        /// The radio power state of the reader: On or Off or Sleep.
        /// Default:On
        ///
        /// </summary>
        /// 
        public RADIO_POWER_STATE       RadioPowerState
        {

            get
            {

                // Like DutyCycleIndex, this reads the reader on every call and refreshes the
                // cached state.
                RFIDResults result = m_rfidApi4Abstract.GetRadioPowerState(m_hReaderHandle, ref m_eRadioPowerState);
                if (result != RFIDResults.RFID_API_SUCCESS)
                {
                    ProcessErrorCode.ThrowException(m_hReaderHandle, "GetRadioPowerState", result, true, m_rfidApi4Abstract);
                }

                return m_eRadioPowerState;
            }
            set
            {

                RFIDResults result = m_rfidApi4Abstract.SetRadioPowerState(m_hReaderHandle,value);
                if (result != RFIDResults.RFID_API_SUCCESS)
                {
                    ProcessErrorCode.ThrowException(m_hReaderHandle, "SetRadioPowerState", result, true, m_rfidApi4Abstract);
                }
                m_eRadioPowerState = value;
            }
        }

        public TemperatureStatus       TemperatureStatus
        {
 
            get
            {
                TemperatureStatus temperatureStatus = new TemperatureStatus();
                RFIDResults result = m_rfidApi4Abstract.GetTemperatureStatus(m_hReaderHandle,ref temperatureStatus);
                if (result != RFIDResults.RFID_API_SUCCESS)
                {
                    ProcessErrorCode.ThrowException(m_hReaderHandle, "GetTemperatureStatus", result, true, m_rfidApi4Abstract);
                }
                return temperatureStatus;
            }
        }

        /// <summary>
        /// 
        /// The sled battery status measured in percentage.
        ///
        /// </summary>
        /// 
        public UInt32 SledBatteryLevel
        {
            get
            {
                
                // Each call queries the reader. SledBatteryLevel and SledBatteryStatus each make
                // their own query, so reading both can give values from two different moments.
                RFIDResults result = m_rfidApi4Abstract.GetSledBatteryStatus(m_hReaderHandle,ref m_SledBatteryStatus);
                if (result != RFIDResults.RFID_API_SUCCESS)
                {
                    ProcessErrorCode.ThrowException(m_hReaderHandle, "GetSledBatteryStatus", result,true ,m_rfidApi4Abstract);
                }
                
                return m_SledBatteryStatus.batteryLevel;
            }
        }

        /// <summary>
        /// 
        /// The sled battery status.
        ///
        /// </summary>
        /// 
        public BATTERY_STATUS        SledBatteryStatus
        {
            get
            {

                RFIDResults result = m_rfidApi4Abstract.GetSledBatteryStatus(m_hReaderHandle, ref m_SledBatteryStatus);
                if (result != RFIDResults.RFID_API_SUCCESS)
                {
                    ProcessErrorCode.ThrowException(m_hReaderHandle, "GetSledBatteryStatus", result, true, m_rfidApi4Abstract);
                }

                return m_SledBatteryStatus.status;
            }
        }

        /// <summary>
        /// 
        /// The Antennas object provides access to all the antennas on this reader,and
        /// on all peripheral readers which are directly connected to this reader.
        ///
        /// </summary>
        /// 
        public Antennas Antennas
        {
            get
            {
                // Created lazily on first access, using the antenna count from the reader
                // capabilities. m_ReaderCaps must be set before the first access.
                if (null == m_Antennas)
                {
                    m_Antennas = new Antennas(m_hReaderHandle, m_ReaderCaps.m_nNumAntennaSupported, m_rfidApi4Abstract);
                }
                return m_Antennas;
            }
        }

        /// <summary>
        /// 
        /// The GPIs object provides access to all the directly available GPIs on this reader.
        ///
        /// </summary>
        /// 
        public GPIs GPI
        {
            get
            {
                if (null == m_GPI)
                {
                    // Created lazily, using the GPI port count from the capabilities converted to
                    // uint.
                    m_GPI = new GPIs(m_hReaderHandle, (uint)m_ReaderCaps.m_nNumGPIPorts, m_rfidApi4Abstract);
                }
                return m_GPI;
            }
        }

        /// <summary>
        /// 
        /// The GPOs object provides access to all the directly available GPOs on this reader.
        ///
        /// </summary>
        /// 
        public GPOs GPO
        {
            get
            {
                if (null == m_GPO)
                {
                    // Created lazily, using the GPO port count from the capabilities converted to
                    // uint.
                    m_GPO = new GPOs(m_hReaderHandle, (uint)m_ReaderCaps.m_nNumGPOPorts, m_rfidApi4Abstract);
                }
                return m_GPO;
            }
        }

        /// <summary>
        /// 
        /// The Zones object provides config of zones.
        ///
        /// </summary>
        /// 
        public Zones Zones
        {

            get
            {
                if (null == m_Zones)
                {
                    // Created lazily. It does not depend on the reader handle or the capabilities.
                    m_Zones = new Zones();
                }
                return m_Zones;
            }
        }

        /// <summary>
        /// 
        /// The default count for readTags API. If the count parameter for the readTags API is set to 0,
        /// then this value is used as the default count of the readTags API.
        ///
        /// </summary>
        /// 
        public int DefaultReadTagsCount
        {
            // A count of 0 passed to readTags falls back to this value. The setter does not check
            // the range.
            set { m_nDefaultReadTagsCount = value; }
            get { return m_nDefaultReadTagsCount; }
        }

        /// <summary> 
        /// The default count for RfSurvey API.
        /// </summary>
        public int DefaultRFSurveyCount
        {
            set { m_nDefaultRFSurveyCount = value; }
            get { return m_nDefaultRFSurveyCount; }
        }


        /// <summary>
        /// 
        /// Trace level for enabling library traces.
        /// 
        /// </summary>
        /// 
        public TRACE_LEVEL TraceLevel
        {
            // Returns the last level that was set successfully. It does not query the reader.
            get
            {
                return m_eTraceLevel;
            }
            set
            {
                // The cached level changes only when the reader accepts the new value. A failed
                // call does not throw, so the getter keeps returning the previous level.
                RFIDResults result;
                result = m_rfidApi4Abstract.SetTraceLevel(m_hReaderHandle, (uint)value);
                if (result == RFIDResults.RFID_API_SUCCESS)
                {
                    m_eTraceLevel = value;
                }
            }
        }


        /// <summary>
        /// 
        /// Sets the tag storage settings that controls how the tag information is stored on the reader.
        /// Various settings like number of tags tobe stored, what information is to be stored etc. can
        /// be controlled using this method.
        /// 
        /// </summary>
        /// <param name="tagStorageSettings"></param>
        /// 
        public void SetTagStorageSettings(TagStorageSettings tagStorageSettings)
        {
            // A null argument is rejected before the reader is called.
            if (tagStorageSettings == null)
            {
                throw new InvalidUsageException("SetTagStorageSettings - tagStorageSettings", Resources.GetString("ERROR_PARAMETER_NULL"));
            }

            RFIDResults result;
            result = m_rfidApi4Abstract.SetTagStorageSettings(m_hReaderHandle,tagStorageSettings);
            if (result != RFIDResults.RFID_API_SUCCESS)
            {
                ProcessErrorCode.ThrowException(m_hReaderHandle, "TagStorageSettings", result,true ,m_rfidApi4Abstract);
            }
            else
            {
                // Notifies the registered handler only after the reader accepts the settings. Init
                // must have set the handler first; a null delegate would throw
                // NullReferenceException here.
                m_TagStorageSettingsChangeHandler();
            }
        }

        /// <summary>
        /// 
        /// Gets the Tag storage settings currently applicable to the reader.
        /// 
        /// </summary>
        /// <returns></returns>
        /// 
        public TagStorageSettings GetTagStorageSettings()
        {
            // A fresh object is filled by the reader call. If the call fails, ThrowException is
            // called and the object is not returned.
            TagStorageSettings tagStorageSettings = new TagStorageSettings();

            RFIDResults result;
            result = m_rfidApi4Abstract.GetTagStorageSettings(m_hReaderHandle, ref tagStorageSettings);
            if (result != RFIDResults.RFID_API_SUCCESS)
            {
                ProcessErrorCode.ThrowException(m_hReaderHandle, "TagStorageSettings", result,true ,m_rfidApi4Abstract);
            }
            else
            {
                // The handler is also called after a successful read, not only after a set.
                m_TagStorageSettingsChangeHandler();
            }
            return (tagStorageSettings);
        }


        /// <summary>
        /// 
        /// Resets the reader configuration to factory default settings.
        /// 
        /// </summary>
        /// 
        public void ResetFactoryDefaults()
        {
            RFIDResults result;

            result = m_rfidApi4Abstract.ResetConfigToFactoryDefaults(m_hReaderHandle);
            if (result != RFIDResults.RFID_API_SUCCESS)
            {
                ProcessErrorCode.ThrowException(m_hReaderHandle, "ResetConfigToFactoryDefaults", result,true ,m_rfidApi4Abstract);
            }
        }

        /// <summary>
        /// 
        /// Saves the current LLRP config to the reader's persistence.
        /// 
        /// </summary>
        /// 
        public void SaveLlrpConfig()
        {
            // The reserved argument is always passed as zero.
            IntPtr reserved = IntPtr.Zero;

            RFIDResults result =  m_rfidApi4Abstract.SaveLlrpConfig(m_hReaderHandle, reserved);
            if (result != RFIDResults.RFID_API_SUCCESS)
            {
                ProcessErrorCode.ThrowException(m_hReaderHandle, "SaveLlrpConfig", result,true ,m_rfidApi4Abstract);
            }
        }
        /// <summary>
        /// 
        /// Gets if the current LLRP config is saved to the persistence.
        /// 
        /// </summary>
        /// 
        public bool GetSaveLlrpConfigStatus()
        {
            byte flag = 0x00;
            RFIDResults result;

            result = m_rfidApi4Abstract.GetSaveLlrpConfigStatus(m_hReaderHandle, ref flag);
            if (result != RFIDResults.RFID_API_SUCCESS)
            {
                ProcessErrorCode.ThrowException(m_hReaderHandle, "GetSaveLlrpConfigStatus", result, true, m_rfidApi4Abstract);
            }

            // Only a flag value of exactly 1 means the configuration has been saved. Zero and any
            // other value return false.
            if (flag != 1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 
        /// Configures a debug mask on the reader. Only asserted debug events which
        /// match this this mask are sent to the host.
        /// 
        /// </summary>
        /// <param name="debugMask"></param>
        /// <param name="byteOffSet"></param>
        /// 
        public void SetDebugMask(String debugMask, ushort byteOffSet)
        {
            // The checks run in this order: null, then empty, then odd length, then offset range.
            // Each failure throws InvalidUsageException, so the reader is only contacted when all
            // four checks pass.
            if (debugMask == null)
            {
                throw new InvalidUsageException("SetDebugMask - debugMask is null", Resources.GetString("ERROR_PARAMETER_NULL"));
            }

            if (debugMask.Length == 0)
            {
                throw new InvalidUsageException("SetDebugMask - debugMask is empty", Resources.GetString("ERROR_PARAMETER_EMPTY"));
            }

            // Each pair of characters in the hex string encodes one mask byte. An odd length would
            // leave half a byte, so for example "0F" is one byte and "0F1" is rejected.
            if (debugMask.Length % 2 != 0) //Its hexadecimal string. So it should have even no of bytes
            {
                throw new InvalidUsageException("SetDebugMask - debugMask is Invalid", Resources.GetString("ERROR_PARAMETER_LENGTH_INVALID"));
            }

            // The offset is capped at 0x3f (63) because the debug mask goes to the reader as an
            // LLRP custom parameter, and that parameter has a maximum length. An offset of 63 is
            // accepted and 64 is rejected.
            if (byteOffSet > 0x3f) // debug mask is sent to the reader as an LLRP custom parameter. Custom parameter has limit on maximum length
            {
                throw new InvalidUsageException("SetDebugMask - byteOffSet is reaching maximum offset", Resources.GetString("ERROR_PARAMETER_LENGTH_INVALID"));
            }

            RFIDResults result = m_rfidApi4Abstract.SetEventNotificationParams(m_hReaderHandle, RFID_EVENT_TYPE.DEBUG_INFO_EVENT, debugMask, byteOffSet);
            if (result != RFIDResults.RFID_API_SUCCESS)
            {
                ProcessErrorCode.ThrowException(m_hReaderHandle, "SetDebugMask", result,true ,m_rfidApi4Abstract);
            }

        }

        /// <summary>
        /// Clears the cached antenna, GPI and GPO objects so they are rebuilt on next access. Zones
        /// is left as it is.
        /// </summary>
        internal void Dispose()
        {
            m_Antennas = null;
            m_GPI = null;
            m_GPO = null;
        }

    }
}
