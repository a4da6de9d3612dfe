using System;
namespace rfid.api
{
    /// <summary>
    /// This class is used when user wants to override default Trigger values that configured via SetStartTrigger and/or
    /// SetStopTrigger APIs for an specific Inventory operation.
    /// </summary>
    public class TriggerInfo
    {
        /// <summary>
        /// Both report trigger counts default to 1 in the parameterless constructor.
        /// </summary>
        private uint m_nTagReportTrigger;
        private bool m_bEnableTagEventReport;
        private uint m_nRFSurveyReportTrigger;
        private bool m_bEnableRFSurveyEventReport;

        /// <summary>This contains start trigger information.</summary>
        /// <remarks>When user wants to provide a start trigger for a specific inventory operation (s)he can
        /// use an instance of StartTrigger class and set it to this public member variable.</remarks>
        public StartTrigger StartTrigger;

        /// <summary>This contains stop trigger information.</summary>
        /// <remarks>When user wants to provide a stop trigger for a specific inventory operation (s)he can use an
        /// instance of StopTrigger class and set it to this public member variable.</remarks>
        public StopTrigger StopTrigger;

        /// <summary>This contains optional tag reporting feature configuration.</summary>
        public TagEventReportInfo TagEventReportInfo;

        /// <summary>This contains RF survey event reporting feature configuration.</summary>
        public RFSurveyEventReportInfo RFSurveyEventReportInfo;

		/// <summary>Specifies configuration for tag event reporting.</summary>
		public ReportTriggers ReportTriggers;

		/// <summary>Default constructor of TriggerInfo.</summary>
		/// <returns>TriggerInfo object</returns>
		public TriggerInfo()
        {
            // Every sub-object is created, so a default TriggerInfo can be edited field by field
            // with no null checks.
            StartTrigger = new StartTrigger();
            StopTrigger = new StopTrigger();
            TagEventReportInfo = new TagEventReportInfo();
            RFSurveyEventReportInfo = new RFSurveyEventReportInfo();	
			// With a value of 1, a report is made after each single tag or result, unless the
			// caller raises it.
			m_nTagReportTrigger = 1;
            m_bEnableTagEventReport = false;
            m_nRFSurveyReportTrigger = 1;
            m_bEnableRFSurveyEventReport = false;
			ReportTriggers = new ReportTriggers();
        }
        /// <summary>Constructor of TriggerInfo instance.</summary>
        /// <remarks>This constructor is used by the device class and usage by application
        /// is not intended.</remarks>
        /// <returns>TriggerInfo object</returns>
        /// <param name="startTrigger">Start trigger information.</param>
        public TriggerInfo(StartTrigger startTrigger, StopTrigger stopTrigger, uint tagReportTrigger, uint rfSurveyReportTrigger)
        {
            // This constructor stores the caller's objects and does not copy them.
            // TagEventReportInfo, RFSurveyEventReportInfo and ReportTriggers are left null.
            StartTrigger = startTrigger;
            StopTrigger = stopTrigger;
            // This line sets the property, which writes the same field that the other constructors
            // assign directly.
            EnableTagEventReport = false;
            m_nTagReportTrigger = tagReportTrigger;
            m_nRFSurveyReportTrigger = rfSurveyReportTrigger;
        }

        /// <summary>Constructor of TriggerInfo instance.</summary>
        /// <remarks>This constructor is used by the device class and usage by application
        /// is not intended.</remarks>
        /// <returns>TriggerInfo object</returns>
        /// <param name="startTrigger">Start trigger information.</param>
        public TriggerInfo(StartTrigger startTrigger,
                                StopTrigger stopTrigger,
                                TagEventReportInfo tagEventReportInfo,
                                RFSurveyEventReportInfo rfSurveyEventReportInfo,								 
                                uint tagReportTrigger,
								ReportTriggers reportTrigger)
        {
            // This constructor does not set RFSurveyReportTrigger, so it stays at 0 and not the 1
            // used by the parameterless constructor.
            this.StartTrigger = startTrigger;
            this.StopTrigger = stopTrigger;
            TagEventReportInfo = tagEventReportInfo;
            RFSurveyEventReportInfo = rfSurveyEventReportInfo;
			ReportTriggers = reportTrigger;
            // Both report-enable flags keep their default value of false here.
            m_nTagReportTrigger = tagReportTrigger;
        }

        /// <summary>
        /// Number of tags within the verified tag count at which
        /// tags need to be reported.
        /// </summary>
        /// <value>Integer specifying number of tags.</value>
        public uint TagReportTrigger
        {
            get
            {
                return m_nTagReportTrigger;
            }
            set
            {
                m_nTagReportTrigger = value;
            }
        }

        /// <summary>
        /// Number of results within the prification results.
        /// </summary>
        /// <value>Integer specifying number of tags.</value>
        public uint RFSurveyReportTrigger
        {
            get
            {
                return m_nRFSurveyReportTrigger;
            }
            set
            {
                m_nRFSurveyReportTrigger = value;
            }
        }

        /// <summary>Check to see if tag event reporting is enabled or not.</summary>
        /// <value>Boolean, true if tag event reporting is enabled, false otherwise.</value>
        public bool EnableTagEventReport
        {
            get
            {
                return m_bEnableTagEventReport;
            }
            set
            {
                m_bEnableTagEventReport = value;
            }
        }

        /// <summary>Check to see if rf survey event reporting is enabled or not.</summary>
        /// <value>Boolean, true if the rf survey event report is enabled, false otherwise.</value>
        public bool EnableRFSurveyEventReport
        {
            get
            {
                return m_bEnableRFSurveyEventReport;
            }
            set
            {
                m_bEnableRFSurveyEventReport = value;
            }
        }
    }

	/// <summary>
	///  This class contains information about reporting triggers.
    /// </summary>
    public class ReportTriggers
    {
        /// <summary>
        /// The period defaults to 0, because no constructor sets it.
        /// </summary>
        uint m_nPeriod;

		/// <summary>Get/Set the value for report trigger period.</summary>
		/// <remarks>This value should be specified in seconds.</remarks>
		public uint Period
        {
            get
            {
                return m_nPeriod;
            }
            set
            {
                m_nPeriod = value;
            }
        }
    }

    /// <summary>
    /// This class contains different types of information for start trigger operation.
    /// </summary>
    public class StartTrigger
    {
        START_TRIGGER_TYPE m_eTriggerType;

        /// <summary>Handheld trigger information.</summary>
        /// <remarks>For starting inventory operation with a event from handheld (e.g. Power or Inv button for CS101)
        /// user can specify following members:
        /// 1. Handheld event.
        /// 2. Time out.
        /// </remarks>
        public HandheldTrigger Handheld;
        /// <summary>GPI trigger information.</summary>
        /// <remarks>GPI (General purpose input) structure is specific to a given
        /// device (such as CS101, RFD8500 etc.). For starting inventory operation with a start
        /// trigger using a GPI event (an external GPI event component might need user to connect some
        /// wires from RFID device to some external device such as shoe on floor) user should specify following members:
        /// 1. GPI Port number.
        /// 2. GPI Port state (open or closed).
        /// 3. Timeout
        /// </remarks>
        public GPITrigger GPI;
        /// <summary>Periodic trigger information.</summary>
        /// <remarks>User should specify following fields to start inventory based on a periodic trigger:
        /// 1. Start time of incrementing period.
        /// 2. Period in miliseconds.
        /// </remarks>
        public PeriodicTrigger Periodic;

        /// <summary>
        /// The constructor is internal, so applications get a StartTrigger only through
        /// TriggerInfo. All sub-triggers are created, and Type keeps its enum default.
        /// </summary>
        internal StartTrigger()
        {
            GPI = new GPITrigger();
            Periodic = new PeriodicTrigger();
            Handheld = new HandheldTrigger();
        }

        /// <summary>Contains start trigger type code. </summary>
        public START_TRIGGER_TYPE Type
        {
            get
            {
                return m_eTriggerType;
            }
            set
            {
                m_eTriggerType = value;
            }
        }

    }
    /// <summary>
    /// This class contains different types of information for stopping inventory operation using a specific trigger.
    /// </summary>
    public class StopTrigger
    {
        /// <summary>
        /// Duration is used only with the Duration trigger type. It defaults to 0.
        /// </summary>
        STOP_TRIGGER_TYPE m_eTriggerType;
        uint m_nDuration;

        /// <summary>Contains information about tags observed trigger.</summary>
        public TriggerWithTimeout TagObservation;

        /// <summary>Contains information about number of attempts trigger.</summary>
        public TriggerWithTimeout NumAttempts;

        /// <summary>Contains GPI trigger information (if applicable, only for a given class of devices).</summary>
        public GPITrigger GPI;

        /// <summary>Contains Handheld trigger information (if applicable, only for a given class of devices).</summary>
        public HandheldTrigger Handheld;
        /// <summary>
        /// Get/Set duration of inventory operation in miliseconds to be used while specified 'Duration' trigger type.
        /// </summary>
        public uint Duration
        {
            get
            {
                return m_nDuration;
            }
            set
            {
                m_nDuration = value;
            }
        }

        /// <summary>
        /// The constructor is internal, so applications get a StopTrigger through TriggerInfo.
        /// Every sub-trigger is created, so each trigger type can be set without null checks.
        /// </summary>
        internal StopTrigger()
        {
            TagObservation = new TriggerWithTimeout();
            NumAttempts = new TriggerWithTimeout();
            GPI = new GPITrigger();
            Handheld = new HandheldTrigger();
        }

        /// <summary>Contains stop trigger type code.</summary>
        public STOP_TRIGGER_TYPE Type
        {
            get
            {
                return m_eTriggerType;
            }
            set
            {
                m_eTriggerType = value;
            }
        }
    }

    /// <summary>
    ///  This class contains information about GPI operation.
    /// </summary>
    ///  <remarks>
    /// This class is used by RFIDLibrary to pass information in start/stop trigger.
    /// </remarks>
    public class GPITrigger
    {
        /// <summary>
        /// The port number is signed, and any value is stored. The valid ports depend on the
        /// platform, and this class does not check them.
        /// </summary>
        int m_nGPIPortNumber;
        uint m_nGPITimeout;
        bool m_bGPIEvent;

        /// <summary>
        /// Property to get/set port number for GPI event.
        /// </summary>
        /// <remarks>Port number must be one of '1' , '2' etc based on the platform.
        /// </remarks>
        public int PortNumber
        {
            get
            {
                return m_nGPIPortNumber;
            }
            set
            {
                m_nGPIPortNumber = value;
            }
        }

        /// <summary>
        /// Property to get/set time to wait while applying start/stop trigger.
        /// </summary>
        /// <remarks>Time out is specified in milliseconds.
        /// Firmware uses the same to wait for start/stop trigger
        /// during inventory/tagaccess operation.
        /// </remarks>
        public uint Timeout
        {
            get
            {
                return m_nGPITimeout;
            }
            set
            {
                m_nGPITimeout = value;
            }
        }

        /// <summary>
        /// Property to get/set state of the GPI pin.
        /// </summary>
        /// <remarks>True value for this property specifies GPI pin state
        /// High and False specifies GPI pin state LOW.
        /// </remarks>
        public bool GPIEvent
        {
            get
            {
                return m_bGPIEvent;
            }
            set
            {
                m_bGPIEvent = value;
            }
        }
    }

    /// <summary>
    ///  This structure contains information about handheld operation.
    /// </summary>
    ///  <remarks>
    /// This class is used by RFIDLibrary to pass information in start/stop trigger.
    /// </remarks>
    public class HandheldTrigger
    {
        uint m_nHandheldTriggerTimeout;
        HANDHELD_TRIGGER_EVENT_TYPE m_eHandheldTriggerEvent;

        /// <summary>
        /// Property to get/set time to wait while firmware applies trigger.
        /// </summary>
        /// <remarks>Time out is specified in milliseconds.
        /// Firmware uses the same to wait for start/stop trigger
        /// during inventory/tagaccess operation.
        /// </remarks>
        public uint Timeout
        {
            get
            {
                return m_nHandheldTriggerTimeout;
            }
            set
            {
                m_nHandheldTriggerTimeout = value;
            }
        }

        /// <summary>
        /// Property to get/set handheld event type.
        /// <remarks> This property is used to specify handheld event type to be either 
        /// HANDHELD_TRIGGER_PRESSED or HANDHELD_TRIGGER_RELEASED.
        /// </remarks>
        /// </summary>
        public HANDHELD_TRIGGER_EVENT_TYPE HandheldEvent
        {
            get
            {
                return m_eHandheldTriggerEvent;
            }
            set
            {
                m_eHandheldTriggerEvent = value;
            }
        }
    }

    /// <summary>
    ///  This structure contains information about periodic operation.
    /// </summary>
    ///  <remarks>
    /// This class is used by RFIDLibrary to pass information in start/stop trigger.
    /// When Start trigger type is START_TRIGGER_TYPE_PERIODIC and stop trigger type is 
    /// STOP_TRIGGER_TYPE_HANDHELD_OR_GPI_WITH_TIMEOUT
    /// Value specified in period corresponds to how many milliseconds firmware need to wait
    /// to start inventory operation and Timeout value specifies for how long GPI was activated.
    /// </remarks>
    public class PeriodicTrigger
    {
        uint m_nPeriod;

        /// <summary>
        /// Start time in C# DateTime object format for periodic trigger.
        /// </summary>
        /// <remarks>If you dont specify, default value is the default DateTime value.</remarks>
        public DateTime StartTime;

        /// <summary>
        /// StartTime starts as default(DateTime), which is 01/01/0001 00:00:00. A caller who never
        /// sets it passes that value.
        /// </summary>
        internal PeriodicTrigger()
        {
            StartTime = new DateTime();
        }

        /// <summary>
        /// Property to get/set period. This firmware will use this period to do intermittent reporting.
        /// </summary>
        /// <remarks>Period is specified in milliseconds.</remarks>
        public uint Period
        {
            get
            {
                return m_nPeriod;
            }
            set
            {
                m_nPeriod = value;
            }
        }
    }

    /// <summary>
    ///  This structure contains information about N times times out operation.
    /// </summary>
    ///  <remarks>
    /// This class is used by RFIDLibrary to pass information in start/stop trigger.
    /// </remarks>
    public class TriggerWithTimeout
    {
        /// <summary>
        /// N and Timeout both default to 0. This class does not reject 0 as a value for either.
        /// </summary>
        ushort m_nN;
        uint m_nTimeout;

        internal TriggerWithTimeout()
        {
            m_nN = 0;
            m_nTimeout = 0;
        }

        /// <summary>
        /// Firmware will wait for N times as specified to trigger Timeout.
        /// </summary>
        public ushort N
        {
            get
            {
                return m_nN;
            }
            set
            {
                m_nN = value;
            }
        }

        /// <summary>
        /// Time in milliseconds to wait to attempt or observe N times before stopping the operation.
        /// </summary>
        public uint Timeout
        {
            get
            {
                return m_nTimeout;
            }
            set
            {
                m_nTimeout = value;
            }
        }
    }

    /// <summary>
    /// This structure contains tag event reporting information.
    /// </summary>
    public class TagEventReportInfo
    {
        TAG_EVENT_REPORT_TRIGGER m_reportNewTagEvent;
        /// <summary>
        /// The moderated timeouts are ushort values, so they can be at most 65535 milliseconds.
        /// </summary>
        ushort m_newTagEventModeratedTimeoutMilliseconds;
        TAG_EVENT_REPORT_TRIGGER m_reportTagInvisibleEvent;
        ushort m_tagInvisibleEventModeratedTimeoutMilliseconds;
        TAG_EVENT_REPORT_TRIGGER m_reportTagBackToVisibilityEvent;
        ushort m_tagBackToVisibilityModeratedTimeoutMilliseconds;

        /// <summary>When to report new tag event.</summary>
        public TAG_EVENT_REPORT_TRIGGER ReportNewTagEvent
        {
            get
            {
                return m_reportNewTagEvent;
            }
            set
            {
                m_reportNewTagEvent = value;
            }
        }
        /// <summary>Moderated timeout for reporting new tag event in milliseconds, used for MODERATED events only</summary>
        public ushort NewTagEventModeratedTimeoutMilliseconds
        {
            get
            {
                return m_newTagEventModeratedTimeoutMilliseconds;
            }
            set
            {
                m_newTagEventModeratedTimeoutMilliseconds = value;
            }
        }

		/// <summary>When to report tag invisible event.</summary>
		public TAG_EVENT_REPORT_TRIGGER ReportTagInvisibleEvent
        {
            get
            {
                return m_reportTagInvisibleEvent;
            }
            set
            {
                m_reportTagInvisibleEvent = value;
            }
        }

        /// <summary>Moderated timeout for reporting tag invisible event in milliseconds, used for MODERATED events only.</summary>
        public ushort TagInvisibleEventModeratedTimeoutMilliseconds
        {
            get
            {
                return m_tagInvisibleEventModeratedTimeoutMilliseconds;
            }
            set
            {
                m_tagInvisibleEventModeratedTimeoutMilliseconds = value;
            }
        }

        /// <summary>When to report tag back to visibility event.</summary>
        public TAG_EVENT_REPORT_TRIGGER ReportTagBackToVisibilityEvent
        {
            get
            {
                return m_reportTagBackToVisibilityEvent;
            }
            set
            {
                m_reportTagBackToVisibilityEvent = value;
            }
        }

        /// <summary>Moderated timeout for reporting tag back to visibility event in milliseconds, used for MODERATED events only.</summary>
        public ushort TagBackToVisibilityModeratedTimeoutMilliseconds
        {
            get
            {
                return m_tagBackToVisibilityModeratedTimeoutMilliseconds;
            }
            set
            {
                m_tagBackToVisibilityModeratedTimeoutMilliseconds = value;
            }
        }

        internal TagEventReportInfo()
        {
            // Every event type defaults to IMMEDIATE with a timeout of 0. The timeouts matter only
            // when a trigger is set to MODERATED.
            m_reportNewTagEvent = TAG_EVENT_REPORT_TRIGGER.IMMEDIATE;
            m_newTagEventModeratedTimeoutMilliseconds = 0;
            m_reportTagInvisibleEvent = TAG_EVENT_REPORT_TRIGGER.IMMEDIATE;
            m_tagInvisibleEventModeratedTimeoutMilliseconds = 0;
            m_reportTagBackToVisibilityEvent = TAG_EVENT_REPORT_TRIGGER.IMMEDIATE;
            m_tagBackToVisibilityModeratedTimeoutMilliseconds = 0;
        }
    }
}
