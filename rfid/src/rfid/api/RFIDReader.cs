using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Net;
using System.Net.Security;

namespace rfid.api
{
    /// <summary>
    /// An enum used to specify the type of reader.
    /// </summary>
    /// <remarks>
    /// <para>
    /// A reader is identified as Xarrior if it supports LLRP protocol. A reader is identified as ThingMagic if it supports ThingMagic APIs.
    /// </para>
    /// <para>
    /// ReaderType is an optional parameter in RFIDReader constructor. This enables user to specify which type of reader, RFIDReader object should be associated with.
    /// </para>
    /// </remarks>
    /// <seealso cref="RFIDReader.RFIDReader(ReaderType readerType)"/>
    public enum ReaderType
    {
        /// <summary>
        /// ThingMagic reader, only used for internal purposes.
        /// </summary>
        RE,
        /// <summary>
        /// Earlier used for Xarrior and currently used for All MC reader types (Mercury6, Sargas, premium, protium, FX) 
        /// </summary>
        FX
    };
    /// <summary>
    /// An enum used to specify the protocol to be used for communication.
    /// </summary>
    internal enum RFIDTransportType
    {
        RFID_TRANSPORT_TYPE_LLRP,
        RFID_TRANSPORT_TYPE_HTTP,
        RFID_TRANSPORT_TYPE_REST
    };
    /// <summary>
    /// This class provides methods to manage connection with the MC family of readers, configure the reader and operations such as inventory and filtered inventory.
    /// </summary>
    /// <remarks>
    /// Using RFIDReader object, user can configure the reader, do operations over the tags (read, write, kill). RFIDReader uses TCP connection to communicate reader. Once a connection is established, RFIDReader object represents an instance which carry out functions specified in reader. 
    /// </remarks>
    public partial class RFIDReader
    {
        #region Private Variables

        /// <summary>
        /// Connect passes the backing field by ref, so after a connect this may hold whatever the
        /// API wrapper assigned, not only what the caller set.
        /// </summary>
        public SecureConnectionInfo SecureConnectionInfo
        {
            get
            {
                return m_SecureConnectionInfo;
            }
            set
            {
                m_SecureConnectionInfo = value;
            }
        }

        /// <summary>
        /// Reader handle
        /// </summary>
        internal IntPtr m_hReaderHandle;
        private UInt32 m_nPort;
        private UInt32 m_nTimeout;
        string m_sHostName;
        private bool m_bDisposed = false;
        private bool m_bIsConnected = false;
        private SecureConnectionInfo m_SecureConnectionInfo;

        private string m_sPort;
        private SUPPORTED_BAUDRATE m_baudrate;

        // Internal classes
        private RfidApi4Abstract m_rfidApi4Abstract;

        /// <summary>
        /// Replacing this after a connect does not reach the sub-objects, which keep the reference
        /// copied in PostConnectInitialize. Connect and AcceptConnection replace it again through
        /// InitRFID.
        /// </summary>
        public RfidApi4Abstract RfidApi4Abstract
        {
            get
            {
                return m_rfidApi4Abstract;
            }
            set
            {
                m_rfidApi4Abstract = value;
            }
        }

        private Config m_Config;
        private Actions m_Actions;
        private Events m_Events;
        private ReaderCapabilities m_ReaderCapabilities;
        private VersionInfo m_VersionInfo;

        // tag data structure
        private IntPtr m_pTagDataStruct = IntPtr.Zero;
        private IntPtr m_pRFSurveyDataStruct = IntPtr.Zero;
        internal const int NUM_LOCK_DATA_FIELDS = 5;

        // current rfid type
        private ReaderType m_rfidType;
        private RFIDTransportType m_rFIDTransportType;
        #endregion

        #region RFID Constructors
        /// <summary>
        /// This is the only constructor that runs InitRFID at once. With ReaderType.RE it throws
        /// here, because no comport or baud rate has been set yet.
        /// </summary>
        public RFIDReader(ReaderType readerType = ReaderType.FX)
        {
            m_rfidType = readerType;
            InitRFID();
        }

        /// <summary>
        /// RFIDReader constructor which takes 3 arguments.
        /// </summary>
        /// <param name="hostName">Hostname / IP address of the reader.</param>
        /// <param name="port">>Port to which the reader to be connected to. Default value for the fx9500 reader is 5084.</param>
        /// <param name="timeoutMilliseconds">Connection timeout time (in milliseconds) for creation of the connection.</param> 
        /// <example>
        /// This sample shows how to create RFIDReader object for the FX reader type.
		///	<code>
        /// string hostName = "192.168.0.2";
        /// uint port = 0;
        /// uint timeoutMilliseconds = 1000;
        /// RFIDReader rfidReader = new RFIDReader(hostName, port, timeoutMilliseconds);
        ///	</code>
        /// </example>
        public RFIDReader(string hostName, UInt32 port, UInt32 timeoutMilliseconds)
        {
            m_sHostName = hostName;
            m_nPort = port;
            m_nTimeout = timeoutMilliseconds;
            // The object starts out marked disposed until Connect or AcceptConnection runs
            // InitRFID. Until then Dispose() throws, IsConnected returns false and every component
            // property throws. m_Events is still null here and is never read while this flag is
            // set.
            m_bDisposed = true;
            m_rfidType = ReaderType.FX;
        }
        /// <summary>
        /// RFIDReader constructor. This constructor is used only for ThingMagic readers.
        /// </summary>
        /// <param name="comport">Comport which the reader to is to be connected to. This is a required parameter cannot be null or empty.</param>
        /// <param name="baudrate">Baudrate should be used to control communication between the reader and SDK. This is a required parameter cannot be null or empty.</param> 
        /// <example>
        /// This sample shows how to create RFIDReader object for ThingMagic type.
		///	<code>
        /// RFIDReader rfidReader = new RFIDReader("COM2", 115200);
        ///	</code>
        /// </example>
        public RFIDReader(string comport, SUPPORTED_BAUDRATE baudrate)
        {
            m_sPort = comport;
            // The comport name doubles as the host name: Connect passes it to the wrapper and
            // PostConnectInitialize hands it to Events. The port stays 0.
            m_sHostName = comport;
            m_baudrate = baudrate;
            m_bDisposed = true;
            m_rfidType = ReaderType.RE;
        }
        /// <summary>
        /// RFIDReader constructor. This constructor is used only for ThingMagic readers.
        /// </summary>
        /// <param name="comport">Comport which the reader to is to be connected to. This is a required parameter cannot be null or empty.</param>
        /// <param name="baudrate">Baudrate should be used to control communication between the reader and SDK. This is a required parameter cannot be null or empty.</param> 
        /// <example>
        /// This sample shows how to create RFIDReader object for ThingMagic type.
		///	<code>
        /// RFIDReader rfidReader = new RFIDReader("COM2", 115200);
        ///	</code>
        /// </example>
        public RFIDReader(string comport, int baudrate)
        {
            m_sPort = comport;
            m_sHostName = comport;
            // The cast accepts any int. An unsupported rate is rejected only when
            // InitRifidApiWrapper runs during Connect.
            m_baudrate = (SUPPORTED_BAUDRATE)baudrate;
            m_bDisposed = true;
            m_rfidType = ReaderType.RE;
        }
        #endregion
        #region Private methods
        /// <summary>
        /// RFID initialize rfid
        /// </summary>
        private void InitRFID()
        {
            // Identify the type of reader to use and choose the right API wrapper.
            InitRifidApiWrapper();

            // The handle is cleared on every call, so a reconnect through Connect always starts
            // from a fresh handle, even though the component objects below are kept.
            this.m_hReaderHandle = IntPtr.Zero;
            m_bDisposed = false;
            this.m_bIsConnected = false;
            // Components are created only when still null, so they survive repeated Connect calls
            // and keep their state, including the connection state that Connect checks first. The
            // Events type is chosen from m_rfidType only on the first call.
            if (m_Events == null)
            {
                if (m_rfidType == ReaderType.RE)
                {
                    m_Events = new PixieEvents();
                }
                else
                {
                    m_Events = new CAPIEvents();
                }
            }
            if (m_Config == null)
            {
                m_Config = new Config();
            }
            if (m_Actions == null)
            {
                m_Actions = new Actions();
            }
            if (m_VersionInfo == null)
            {
                m_VersionInfo = new VersionInfo();
            }
            if (m_ReaderCapabilities == null)
            {
                m_ReaderCapabilities = new ReaderCapabilities();
            }
        }
        /// <summary>
        /// Initialize Rifid Api Wrapper
        /// </summary>
        private void InitRifidApiWrapper()
        {
            // Every call builds a new API wrapper. For RE the comport and baud rate are validated
            // here rather than in the constructors, so bad values surface as an
            // InvalidUsageException from Connect.
            if (m_rfidType == ReaderType.RE)
            {
                // internal only
                // verify input parameters
                if ((string.IsNullOrWhiteSpace(m_sPort)))
                {
                    throw new InvalidUsageException(Resources.GetString("ERROR_COMPORT_INVALID"),
                                                        Resources.GetString("ERROR_COMPORT_INVALID"));
                }
                else if (!Enum.IsDefined(typeof(SUPPORTED_BAUDRATE), m_baudrate))
                {
                    throw new InvalidUsageException(Resources.GetString("ERROR_BAUDRATE_UNSUPPORTED"),
                                                        Resources.GetString("ERROR_BAUDRATE_UNSUPPORTED"));
                }
                m_rfidApi4Abstract = new NGEAPIAccess(m_sPort, (int)m_baudrate);
            }
            else
            {
                m_rfidApi4Abstract = new LlrpAPIAccess();
            }
        }
        #endregion
        #region Public methods
        /// <summary>
        /// This method provide an option to retrieve list of available COM ports with a specified baudrate.
        /// </summary>
        /// <param name="baudrate">Serial communication baud rate</param>
        /// <returns>List of available COM ports.</returns>
        /// <remarks>
        /// Validates the baudrate passed in against its supported values. 
        /// </remarks>
        /// <exception cref=" rfid.api.InvalidUsageException">Thrown when invalid baud rate is specified
        /// </exception>
        /// <example>
        /// <code>
        /// RFIDReader rfidReader = new RFIDReader();
        /// var comPorts = rfidReader.GetAvailableCOMPorts(38400);
        /// </code>
        /// </example>
        public static List<string> GetAvailableCOMPorts(int baudrate)
        {
            // Enum.IsDefined compares against the enum's underlying numeric values, so the int
            // must equal one of SUPPORTED_BAUDRATE's values, not its position in the enum.
            if (!Enum.IsDefined(typeof(SUPPORTED_BAUDRATE), baudrate))
            {
                throw new InvalidUsageException("GetAvailableComports : " + Resources.GetString("ERROR_BAUDRATE_UNSUPPORTED"),
                                                    Resources.GetString("ERROR_BAUDRATE_UNSUPPORTED"));
            }
            List<string> comPorts = null;
            RFIDResults results = NGEAPIAccess.RFID_GetAvailableCOMPorts(ref comPorts, baudrate);
            if (RFIDResults.RFID_API_SUCCESS != results)
            {
                // A failure from the native listing is wrapped in a plain Exception, not
                // InvalidUsageException. The "f" format gives the RFIDResults member name.
                throw new Exception("GetAvailableCOMPorts : " + results.ToString("f"));
            }
            return comPorts;
        }

        /// <summary>
        /// /// This method provide an option to retrieve list of available COM ports with a specified baudrate.
        /// </summary>
        /// <param name="baudrate">Serial communication baud rate</param>
        /// <returns>List of available COM ports.</returns>
        /// <remarks>
        /// Validates the baudrate passed in against its supported values. 
        /// </remarks>
        /// <exception cref=" rfid.api.InvalidUsageException">Thrown when invalid baud rate is specified
        /// </exception>
        /// <example>
        /// <code>
        /// RFIDReader rfidReader = new RFIDReader();
        /// var comPorts = rfidReader.GetAvailableCOMPorts(SUPPORTED_BAUDRATE.BAUDRATE_115200);
        /// </code>
        /// </example>
        public static List<string> GetAvailableCOMPorts(SUPPORTED_BAUDRATE baudrate)
        {
            // This check is still needed with the typed parameter, because any int can be cast to
            // SUPPORTED_BAUDRATE.
            if (!Enum.IsDefined(typeof(SUPPORTED_BAUDRATE), baudrate))
            {
                throw new InvalidUsageException("GetAvailableComports : " + Resources.GetString("ERROR_BAUDRATE_UNSUPPORTED"),
                                                    Resources.GetString("ERROR_BAUDRATE_UNSUPPORTED"));
            }
            List<string> comPorts = null;
            RFIDResults results = NGEAPIAccess.RFID_GetAvailableCOMPorts(ref comPorts, (int)baudrate);
            if (RFIDResults.RFID_API_SUCCESS != results)
            {
                throw new Exception("GetAvailableCOMPorts : " + results.ToString("f"));
            }
            return comPorts;
        }
        /// <summary>
        /// /// Sets configurations, member variables and call your next methods.
        /// </summary>
        private void PostConnectInitialize()
        {
            // The CONNECTED state must be set before InitTagStorage runs below. InitTagStorage
            // reaches Actions and Events through their public properties, which throw unless
            // IsConnected, and IsConnected reads m_Events.RfidConnectionState.
            m_bIsConnected = true;
            this.m_Events.RfidConnectionState = RfidConnectionState.CONNECTED;
            this.m_rfidApi4Abstract.RfidConnectionState = RfidConnectionState.CONNECTED;
            // The handle and wrapper have to be pushed into every component before GetReaderCaps
            // and the Init calls below, since those run through them.
            this.m_ReaderCapabilities.m_hReaderHandle = m_hReaderHandle;
            this.m_ReaderCapabilities.m_rfidApi4Abstract = m_rfidApi4Abstract;
            this.m_Config.m_hReaderHandle = m_hReaderHandle;
            this.m_Config.m_rfidApi4Abstract = m_rfidApi4Abstract;
            this.m_Actions.m_hReaderHandle = m_hReaderHandle;
            this.m_Actions.m_rfidApi4Abstract = m_rfidApi4Abstract;
            this.m_Actions.Inventory.m_hReaderHandle = m_hReaderHandle;
            this.m_Actions.Inventory.m_rfidApi4Abstract = m_rfidApi4Abstract;
            this.m_Actions.BrandIdChk.m_hReaderHandle = m_hReaderHandle;
            this.m_Actions.BrandIdChk.m_rfidApi4Abstract = m_rfidApi4Abstract;
            this.m_Actions.RFSurvey.m_hReaderHandle = m_hReaderHandle;
            this.m_Actions.RFSurvey.m_rfidApi4Abstract = m_rfidApi4Abstract;
            this.m_Actions.TagAccess.m_hReaderHandle = m_hReaderHandle;
            this.m_Actions.TagAccess.m_rfidApi4Abstract = m_rfidApi4Abstract;
            this.m_Actions.TagLocationing.m_hReaderHandle = m_hReaderHandle;
            this.m_Actions.TagLocationing.m_rfidApi4Abstract = m_rfidApi4Abstract;
            this.m_Actions.PreFilters.m_hReaderHandle = m_hReaderHandle;
            this.m_Actions.PreFilters.m_rfidApi4Abstract = m_rfidApi4Abstract;
            this.m_Events.m_hReaderHandle = m_hReaderHandle;
            this.m_Events.m_rfidApi4Abstract = m_rfidApi4Abstract;
            this.m_Events.m_sHostName = m_sHostName;
            this.m_VersionInfo.m_hReaderHandle = m_hReaderHandle;
            this.m_VersionInfo.m_rfidApi4Abstract = m_rfidApi4Abstract;
            this.m_Actions.TagAccess.OperationSequence.m_hReaderHandle = m_hReaderHandle;
            this.m_Actions.TagAccess.OperationSequence.m_rfidApi4Abstract = m_rfidApi4Abstract;
            this.m_Actions.TagAccess.NXP.m_hReaderHandle = m_hReaderHandle;
            this.m_Actions.TagAccess.NXP.m_rfidApi4Abstract = m_rfidApi4Abstract;
            this.m_Actions.TagAccess.Fujitsu.m_hReaderHandle = m_hReaderHandle;
            this.m_Actions.TagAccess.Fujitsu.m_rfidApi4Abstract = m_rfidApi4Abstract;
            this.m_Actions.TagAccess.Impinj.m_hReaderHandle = m_hReaderHandle;
            this.m_Actions.TagAccess.Impinj.m_rfidApi4Abstract = m_rfidApi4Abstract;
            this.m_Config.Zones.m_hReaderHandle = m_hReaderHandle;

            // query reader capabilities
            this.m_ReaderCapabilities.GetReaderCaps();
            // Config receives the capabilities only after they have been queried, so Config.Init
            // below can rely on them.
            this.m_Config.m_ReaderCaps = this.m_ReaderCapabilities;

            // initialize TraceLevel to TRACE_LEVEL_OFF
            this.m_Config.TraceLevel = TRACE_LEVEL.TRACE_LEVEL_OFF;

            // initialize
            this.m_Config.Init(InitTagStorage);
            // Config.Init is given InitTagStorage as a callback, so it can be called again after
            // this point. InitTagStorage frees and reallocates on each call.
            this.m_Actions.Init();
            this.m_Events.Init();
            this.m_Actions.TagAccess.Init();
            this.m_Actions.TagAccess.OperationSequence.Init();

            // initialize tag storage
            this.InitTagStorage();
            this.InitRFSurveyStorage();

            // These copies are taken once, after capabilities are known. A later
            // ReaderCapabilities refresh does not update them.
            this.m_Actions.m_IsUTCClockSupported = this.m_Config.m_ReaderCaps.IsUTCClockSupported;
            this.m_Actions.TagAccess.m_IsUTCClockSupported = this.m_Config.m_ReaderCaps.IsUTCClockSupported;
            this.m_Events.m_IsUTCClockSupported = this.m_Config.m_ReaderCaps.IsUTCClockSupported;
            this.m_Actions.TagAccess.NXP.m_IsUTCClockSupported = this.m_Config.m_ReaderCaps.IsUTCClockSupported;
            this.m_Actions.TagAccess.Fujitsu.m_IsUTCClockSupported = this.m_Config.m_ReaderCaps.IsUTCClockSupported;
            this.m_Actions.TagAccess.Impinj.m_IsUTCClockSupported = this.m_Config.m_ReaderCaps.IsUTCClockSupported;

            this.m_Config.Zones.m_hReaderHandle = m_hReaderHandle;
        }

        /// <summary>
        /// Destructor, in case user forgets to call Dispose
        /// </summary>
        ~RFIDReader()
        {
            // Pass false as param.
            this.Dispose(false);
        }
        /// <summary>
        /// This method closes connection with the reader.
        /// </summary>
        /// <remarks>
        /// RFIDReader object will be freed up.
        /// User must not use this object once Dispose is called.
        /// RFID reader resources will be released.
        /// </remarks>
        /// <exception cref="rfid.api.InvalidUsageException">Thrown when there is an attempt to Dispose more than once.
        /// </exception>
        /// <example>This sample demonstrates how to release reader resources.
		/// <code>
        /// rfidReader.Dispose();
		/// 	</code>
        /// </example>
        public void Dispose()
        {
            // This is true both after a Dispose and for an object built by the host/port or
            // comport constructors before its first Connect, so Dispose on such an object throws.
            if (true == m_bDisposed)
            {
                throw new System.Exception("Dispose : " + Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
            }
            // Pass true as param.
            this.Dispose(true);
        }
        /// <summary>
        /// Port on the reader which user wishes to connect to.
        /// </summary>
        public UInt32 Port
        {
            get { return m_nPort; }
            // Port, HostName and TimeoutMilliseconds are read only when Connect runs.
            // AcceptConnection overwrites HostName and Port from the socket's remote end point.
            set { m_nPort = value; }
        }
        /// <summary>
        /// comport interface on reader circuit which user wishes to connect
        /// </summary>
        public string Comport
        {
            get { return m_sPort; }
            // Comport and BaudRate take effect only for ReaderType.RE, at the next Connect through
            // InitRifidApiWrapper.
            set { m_sPort = value; }
        }
        /// <summary>
        /// Communication speed of the RS232 serial port
        /// </summary>
        public SUPPORTED_BAUDRATE BaudRate
        {
            get { return m_baudrate; }
            set { m_baudrate = value; }
        }
        /// <summary>
        /// Connection timeout time (in milliseconds) for creation of the connection.
        /// </summary>
        public UInt32 TimeoutMilliseconds
        {
            get { return m_nTimeout; }
            set { m_nTimeout = value; }
        }
        /// <summary>
        /// Hostname / IP address of the reader.
        /// </summary>
        public string HostName
        {
            get { return m_sHostName; }
            set
            {
                m_sHostName = value;
            }
        }
        /// <summary>
        /// If connection is established, true else false.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                // The cached flag is recomputed on every read: it is always false once disposed,
                // and otherwise mirrors the Events connection state. Setting m_bIsConnected
                // elsewhere does not change what this returns.
                if (m_bDisposed)
                {
                    m_bIsConnected = false;
                }
                else
                {
                    if (m_Events.RfidConnectionState == RfidConnectionState.CONNECTED)
                    {
                        m_bIsConnected = true;
                    }
                    else
                    {
                        m_bIsConnected = false;
                    }

                }
                return m_bIsConnected;

            }
        }
        /// <summary>
        /// Configuration object for mc8000 reader
        /// </summary>
        /// <remarks>
        /// This provide configuration APIs.
        /// </remarks>
        public Config Config
        {
            get
            {
                // Every component getter checks the disposed flag first. This order also keeps
                // IsConnected from reading a null m_Events on an object built by the non-default
                // constructors.
                if (m_bDisposed)
                {
                    throw new InvalidUsageException("Config : ", Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
                }
                if (!IsConnected)
                {
                    throw new InvalidUsageException("Config : ", Resources.GetString("ERROR_READER_NOTCONNECTED"));
                }
                return m_Config;
            }
        }
        /// <summary>
        ///  Actions object for mc8000 reader
        /// </summary>
        /// <remarks>
        /// This object provides APIs to configure and perform non-connection related activities on reader.
        /// </remarks>
        public Actions Actions
        {
            get
            {
                if (m_bDisposed)
                {
                    throw new InvalidUsageException("Actions : ", Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
                }
                if (!IsConnected)
                {
                    throw new InvalidUsageException("Actions : ", Resources.GetString("ERROR_READER_NOTCONNECTED"));
                }
                return m_Actions;
            }
        }
        /// <summary>
        /// Event object for mc8000 reader
        /// </summary>
        /// <remarks>
        /// This object provides APIs for configuring Event handlers.
        /// </remarks>
        public Events Events
        {
            get
            {
                if (m_bDisposed)
                {
                    throw new InvalidUsageException("Events : ", Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
                }
                if (!IsConnected)
                {
                    throw new InvalidUsageException("Events : ", Resources.GetString("ERROR_READER_NOTCONNECTED"));
                }
                return m_Events;
            }
        }
        /// <summary>
        /// Reader capability object for mc8000 reader
        /// </summary>
        /// <remarks>
        /// This object provides APIs to get capabilities of the reader and its antenna ports.
        /// </remarks>
        public ReaderCapabilities ReaderCapabilities
        {
            // Each read re-queries the reader through GetReaderCaps, so this costs a round trip
            // every time.
            get
            {
                if (m_bDisposed)
                {
                    throw new InvalidUsageException("ReaderCapabilites : ", Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
                }
                if (!IsConnected)
                {
                    throw new InvalidUsageException("ReaderCapabilites : ", Resources.GetString("ERROR_READER_NOTCONNECTED"));
                }
                // get updated information
                m_ReaderCapabilities.GetReaderCaps();
                return m_ReaderCapabilities;
            }
        }
        /// <summary>
        /// Version Info object for mc8000 reader
        /// </summary>
        /// <remarks>
        /// This object provides APIs to get firmware, hardware MCU API version.
        /// </remarks>
        public VersionInfo VersionInfo
        {
            get
            {
                if (m_bDisposed)
                {
                    throw new InvalidUsageException("VersionInfo : ", Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
                }
                else if (!IsConnected)
                {
                    throw new InvalidUsageException("VersionInfo : ", Resources.GetString("ERROR_READER_NOTCONNECTED"));
                }
                return m_VersionInfo;
            }
        }
        /// <summary>
        /// Callable more than once. An existing buffer is released before a new one is allocated,
        /// so repeated calls from Config do not accumulate buffers.
        /// </summary>
        internal void InitTagStorage()
        {
            if (m_pTagDataStruct == IntPtr.Zero)
            {
                m_pTagDataStruct = m_rfidApi4Abstract.AllocateTag(m_hReaderHandle);
            }
            else
            {
                m_rfidApi4Abstract.DeallocateTag(m_hReaderHandle, m_pTagDataStruct);
                m_pTagDataStruct = m_rfidApi4Abstract.AllocateTag(m_hReaderHandle);
            }
            // The same pointer is handed by ref to Actions, Events and TagAccess, so all three
            // share one tag buffer. These property reads throw unless the reader is connected.
            this.Actions.InitTagStorage(ref m_pTagDataStruct);
            this.Events.InitTagStorage(ref m_pTagDataStruct);
            this.Actions.TagAccess.InitTagStorage(ref m_pTagDataStruct);
        }
        /// <summary>
        /// Same release-then-allocate rule as InitTagStorage. Actions and Events share the one RF
        /// survey buffer.
        /// </summary>
        internal void InitRFSurveyStorage()
        {
            if (m_pRFSurveyDataStruct == IntPtr.Zero)
            {
                m_pRFSurveyDataStruct = m_rfidApi4Abstract.AllocateRFSurvey(m_hReaderHandle);
            }
            else
            {
                m_rfidApi4Abstract.DeallocateRFSurvey(m_hReaderHandle, m_pRFSurveyDataStruct);
                m_pRFSurveyDataStruct = m_rfidApi4Abstract.AllocateRFSurvey(m_hReaderHandle);
            }
            this.Actions.InitRFSurveyStorage(ref m_pRFSurveyDataStruct);
            this.Events.InitRFSurveyStorage(ref m_pRFSurveyDataStruct);
        }
        /// <summary>
        /// This method establishes connection with the fx9500 readers. 
        /// </summary>
        /// <remarks>
        /// <para>User must specify hostname, port and connection timeout to create a connection with XARRIOR reader.</para>
        /// <para> Opens a connection using RSP connection id.</para>
        /// <para> Query reader for management and control connection ports and assigns discovered port binding to port binding store for all further communications.</para>
        /// <para> Create thread to manage all tasks (event processing, connection sanity etc.) on reader.</para>
        /// </remarks>
        /// <exception cref="rfid.api.InvalidUsageException">Thrown when there is an attempt to call Connect on a instance which is already connected.
        /// </exception> 
        /// <exception cref="rfid.api.OperationFailureException">Thrown when the API fails to connect to XARRIOR reader with the specified parameters.
        /// </exception>
        /// <example> This sample demonstrates how to connect a FX9500 reader. 
		/// <code>
        /// rfidReader.Connect();
		/// 	</code>
        /// </example>
        public void Connect()
        {
            //checking for connected
            if (m_Events != null && m_Events.RfidConnectionState != RfidConnectionState.CONNECTION_IDLE
                && m_Events.RfidConnectionState != RfidConnectionState.READER_INITIATED_DISCONNECTION)
            {
                // Connect is allowed only from CONNECTION_IDLE or READER_INITIATED_DISCONNECTION.
                // This is checked before InitRFID, so a second Connect on a connected object
                // keeps its handle and wrapper.
                throw new InvalidUsageException("Connect : ", Resources.GetString("ERROR_CONNECTION_NOT_IDLE"));
            }
            // new reader - if any reader APIs were called already - re-initialize
            InitRFID();
            //checking for connected
            if (true == m_bDisposed)
            {
                throw new InvalidUsageException("Connect : ", Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
            }
            //API call to create connection to mc8000 reader
            RFIDResults ret = m_rfidApi4Abstract.Connect(ref m_hReaderHandle, m_sHostName,
                                                         m_nPort, m_nTimeout, IntPtr.Zero,
                                                          ref this.m_SecureConnectionInfo);
            // On success every component is wired to the new handle before this method returns.
            if (RFIDResults.RFID_API_SUCCESS == ret)
            {
                PostConnectInitialize();
            }
            else
            {
                // Perform as much cleanup as we can before throwing
                this.Dispose();
                Console.WriteLine("RFID Connect fail:" + ret.ToString("f"));
                // Resetting both states to CONNECTION_IDLE after cleanup lets a later Connect pass
                // the state check above. Dispose does not throw here because InitRFID has just
                // cleared the disposed flag.
                m_Events.RfidConnectionState = RfidConnectionState.CONNECTION_IDLE;
                m_rfidApi4Abstract.RfidConnectionState = RfidConnectionState.CONNECTION_IDLE;
                ProcessErrorCode.ThrowException(m_hReaderHandle, "Connect", ret, true, m_rfidApi4Abstract);
            }
        }
        /// <summary>
        /// This method will be called by the server application when it received a connection from a reader.
        /// </summary>
        /// <remarks>
        /// <para>RFIDReader establishes connection with reader using standard TCP/IP socket programming mechanism.</para>
        /// <example> This sample demonstrates how to connect to a fx9500 reader. 
        /// <code>
        /// rfidReader.AcceptConnection(acceptedSocket);
        /// </code>
        /// </example>
        /// </remarks>
        /// <exception cref="rfid.api.InvalidUsageException">Thrown when there is an attempt to call Connect on a instance which is already connected.
        /// </exception> 
        /// <exception cref="rfid.api.OperationFailureException">Thrown when the API fails to connect to reader with the specified parameters.
        /// </exception>
        public void AcceptConnection(Socket readerSocket)
        {
            //checking for connected, before InitRFID resets the handle and wrapper
            if (m_Events != null && m_Events.RfidConnectionState != RfidConnectionState.CONNECTION_IDLE
                && m_Events.RfidConnectionState != RfidConnectionState.READER_INITIATED_DISCONNECTION)
            {
                throw new InvalidUsageException("Accept : ", Resources.GetString("ERROR_CONNECTION_NOT_IDLE"));
            }
            // Accept forces the FX type before InitRFID, so any comport or baud rate set on this
            // object is ignored and an LLRP wrapper is built.
            this.m_rfidType = ReaderType.FX; // only MC readers support accept.
            InitRFID();

            if (true == m_bDisposed)
            {
                throw new InvalidUsageException("Accept : ", Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
            }
            RFIDResults retResult = RFIDResults.RFID_API_SUCCESS;
            // A null socket takes the same cleanup and throw path as a failed Connect, reported as
            // RFID_INVALID_SOCKET.
            if (null == readerSocket)
            {
                retResult = RFIDResults.RFID_INVALID_SOCKET;
            }
            // no need to call RFID_Accept explicitly as done in Connect, since llrp wraps Accept as part of
            // RFID_Connect, which is given the accepted socket in its reserved argument.
            if (RFIDResults.RFID_API_SUCCESS == retResult)
            {
                // The cast assumes an IP socket. Host and port come from the remote end, so they
                // describe the reader side of the accepted connection.
                this.m_sHostName = ((IPEndPoint)readerSocket.RemoteEndPoint).Address.ToString();
                this.m_nPort = (uint)((IPEndPoint)readerSocket.RemoteEndPoint).Port;
                retResult = m_rfidApi4Abstract.Connect(ref m_hReaderHandle, m_sHostName, m_nPort, m_nTimeout,
                                                       readerSocket.Handle, ref this.m_SecureConnectionInfo);
            }
            if (RFIDResults.RFID_API_SUCCESS == retResult)
            {
                PostConnectInitialize();
            }
            else
            {
                // Perform as much cleanup as we can before rethrowing
                this.Dispose();
                m_Events.RfidConnectionState = RfidConnectionState.CONNECTION_IDLE;
                m_rfidApi4Abstract.RfidConnectionState = RfidConnectionState.CONNECTION_IDLE;
                ProcessErrorCode.ThrowException(m_hReaderHandle, "AcceptConnection", retResult, true, m_rfidApi4Abstract);
            }
        }
        /// <summary>
        /// This method will be called by the client application when it detects network disconnection with a connected reader.
        /// </summary>
        /// <remarks>
        /// <para>This will reestablish connection with the reader using standard TCP/IP socket programming mechanism.</para>
        /// <para> Opens a connection using RSP connection id.</para>
        /// </remarks>
        /// <exception cref="rfid.api.InvalidUsageException">Thrown when there is an attempt to call Connect on a instance which is already connected.
        /// </exception> 
        /// <exception cref="rfid.api.OperationFailureException">Thrown when the reconnect operation fails </exception>
        /// <example> This sample demonstrates how to make reconnect attempt to FX9500 reader. 
		/// <code>
        /// // user should be listening to RFID_CONNECTION_STATUS_UPDATE event to detect disconnection
        /// rfidReader.Reconnect();
		/// 	</code>
        /// </example>
        public void Reconnect()
        {
            //checking for connected
            if (true == m_bDisposed)
            {
                throw new InvalidUsageException("Reconnect : ", Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
            }
            //checking for connected
            if (m_Events.RfidConnectionState == RfidConnectionState.CONNECTION_IDLE)
            {
                // Reconnect is refused only from CONNECTION_IDLE. It does not run InitRFID, so it
                // reuses the existing handle, wrapper and components.
                throw new InvalidUsageException("Reconnect : ", Resources.GetString("ERROR_RECONNECTION_STATE_IDLE"));
            }
            //API call to create connection to mc9500 reader
            RFIDResults ret = m_rfidApi4Abstract.Reconnect(m_hReaderHandle);
            if (RFIDResults.RFID_API_SUCCESS == ret)
            {
                m_bIsConnected = true;
                m_Events.RfidConnectionState = RfidConnectionState.CONNECTED;
                m_rfidApi4Abstract.RfidConnectionState = RfidConnectionState.CONNECTED;
            }
            else
            {
                // On failure the connection state is left as it was, so the caller can retry
                // Reconnect.
                ProcessErrorCode.ThrowException(m_hReaderHandle, "Reconnect", ret, true, m_rfidApi4Abstract);
            }
        }
        /// <summary>
        /// This method closes connection with the reader.
        /// </summary>
        /// <remarks>
        /// <para>It will perform operations to release all resources allocated for the reader.</para>
        /// <para>Identifies network connection and closes connection.</para>
        /// </remarks>
        /// <exception cref="rfid.api.InvalidUsageException">Thrown when there is an attempt to call Disconnect after dispose is invoked.
        /// </exception> 
        /// <exception cref="rfid.api.OperationFailureException">Thrown when the API fails to disconnect from XARRIOR reader.
        /// </exception>        
        /// <example>This sample demonstrates how to disconnect a connected FX9500 reader. 
		/// <code>
        /// rfidReader.Disconnect();
		/// 	</code>
        /// </example>
        public void Disconnect()
        {
            //checking for connected
            if (true == m_bDisposed)
            {
                throw new InvalidUsageException("Disconnect : ", Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
            }

            // Dispose(false) runs before the API disconnect, and the same m_hReaderHandle is
            // passed to the wrapper afterwards.
            Dispose(false);

            // API call to destroy connection to mc8000 reader
            RFIDResults ret = m_rfidApi4Abstract.Disconnect(m_hReaderHandle);
            if (RFIDResults.RFID_API_SUCCESS == ret)
            {
                // IsConnected does not read this flag back; it reports from the Events connection
                // state, which goes back to CONNECTION_IDLE so that Connect can be called again.
                m_bIsConnected = false;
                m_Events.RfidConnectionState = RfidConnectionState.CONNECTION_IDLE;
                m_rfidApi4Abstract.RfidConnectionState = RfidConnectionState.CONNECTION_IDLE;
            }
            else
            {
                ProcessErrorCode.ThrowException(m_hReaderHandle, "Disconnect", ret, true, m_rfidApi4Abstract);
            }
        }
        #endregion
    }
}
