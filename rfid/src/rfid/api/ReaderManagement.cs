using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Reflection;
using System.Resources;

namespace rfid.api
{
    /// <summary>
    /// Reader Management class is used to perform operations such as, 
    /// creating the connection with Reader, configuring the Reader Profile,
    /// managing Reader configuration and performs Reader diagnostics operations.
    /// </summary>
	public class ReaderManagement
	{
       
        #region Members
        /// <summary>
        /// Reader management handle
        /// </summary>
		internal IntPtr	          m_hReaderManagementHandle;

        #endregion
        #region Class variables
        /// <summary>
        /// To hold the disposed flag status
        /// </summary>
        private bool                        m_bDisposed;
        /// <summary>
        /// To hold the log in flag status
        /// </summary>
        private bool                        m_bIsLoggedIn;
        /// <summary>
        /// To hold the gpi debounce time for holding the value
        /// </summary>
        private UInt32                      m_GPIDebounceTimeMilliseconds;
        /// <summary>
        /// To hold the antenna mode for holding the value
        /// </summary>
        private ANTENNA_MODE                m_eAntennaMode;
        /// <summary>
        /// To hold the llrp connection handle
        /// </summary>
        private LLRPConnection              m_LLRPConnection;
        /// <summary>
        /// To hold the config file handle
        /// </summary>
        private Profile                     m_ConfigFile;
        /// <summary>
        /// To hold the reader firmware handle
        /// </summary>
        private RadioFirmwareUpdate         m_RadioFirmwareUpdate;
        /// <summary>
        /// To hold the radio configuration handle
        /// </summary> 
        private RadioConfigUpdate           m_RadioConfigUpdate;
        /// <summary>
        /// To hold the software update handle
        /// </summary>
        private SoftwareUpdate              m_SoftwareUpdate;
        /// <summary>
        /// To hold the read point handle
        /// </summary>
        private ReadPoint                   m_ReadPoint;
        /// <summary>
        /// To hold the reader timezone for holding the time zone
        /// </summary>
        private TimeZone                     m_TimeZone;
        /// <summary>
        /// To hold the trace level for holding the reader trace level
        /// </summary>
        private TRACE_LEVEL                  m_eTraceLevel;
        /// <summary>
        /// To hold the local time for holding the value
        /// </summary>
        private DateTime                    m_LocalTime;
        /// <summary>
        /// To hold the reader info for holding the value
        /// </summary>
        private ReaderInfo                  m_ReaderInfo;
        /// <summary>
        /// To hold the USB operation mode for holding the value
        /// </summary>
        private USBOperationMode            m_USBOperationMode;
        /// <summary>
        /// To hold the power negotiate state for holding the value
        /// </summary>
        private Boolean                     m_PowerNegotiateState;
        /// <summary>
        /// To hold the user app deployment handle
        /// </summary>
        private UserApp                     m_UserAppDeployment;
        /// <summary>
        /// To hold the reader region handle
        /// </summary>
        private ReaderRegion                m_Region;
        /// <summary>
        /// rfid api 4 Abstract
        /// </summary>
        RfidApi4Abstract                    m_rfidApi4Abstract;
        /// <summary>
        /// For serial connection variables
        /// </summary>
        private string                      COMPort;
        private SUPPORTED_BAUDRATE          BAUDRATE;
        /// <summary>
        /// Set at the start of every Login call and read by Logout.
        /// </summary>
        private READER_TYPE                 readerType;



        #endregion Members

        // Constructors/Destructor
        public ReaderManagement()
        {
                // Default backend for non-RE readers. Login replaces it with an NGEAPIAccess when
                // the reader type is RE.
                m_rfidApi4Abstract = new LlrpAPIAccess();
            
            m_bDisposed = false;
            m_bIsLoggedIn = false;
            m_PowerNegotiateState = false;
            m_GPIDebounceTimeMilliseconds = 0;
            
            // The sub-objects are created without a handle or backend, and Login supplies both.
            // The same instances are kept for the life of this object and reused across logins.
            if (m_ConfigFile == null)
                m_ConfigFile = new Profile();

            if (m_LLRPConnection == null)
                m_LLRPConnection = new LLRPConnection();

            if (m_RadioFirmwareUpdate == null)
                m_RadioFirmwareUpdate = new RadioFirmwareUpdate();

            if (m_SoftwareUpdate == null)
                m_SoftwareUpdate = new SoftwareUpdate();

            if (m_ReadPoint == null)
                m_ReadPoint = new ReadPoint();

            if (m_RadioConfigUpdate == null)
                m_RadioConfigUpdate = new RadioConfigUpdate();

            if (m_TimeZone == null)
                m_TimeZone = new TimeZone();

            // Holds the host clock until the LocalTime getter reads the reader's own time.
            m_LocalTime = DateTime.Now;

            if (m_ReaderInfo == null)
                m_ReaderInfo = new ReaderInfo();

            if (m_USBOperationMode == null)
                m_USBOperationMode = new USBOperationMode();

            if (m_UserAppDeployment == null)
                m_UserAppDeployment = new UserApp();

            if (m_Region == null)
                m_Region = new ReaderRegion();

        }

        public ReaderManagement(RfidApi4Abstract rfidApi4Abstract)
        {
                // The injected backend serves non-RE logins only; an RE login replaces it.
                m_rfidApi4Abstract = rfidApi4Abstract;
            
            m_bDisposed = false;
            m_bIsLoggedIn = false;
            m_PowerNegotiateState = false;
            m_GPIDebounceTimeMilliseconds = 0;

            if (m_ConfigFile == null)
                m_ConfigFile = new Profile();

            if (m_LLRPConnection == null)
                m_LLRPConnection = new LLRPConnection();

            if (m_RadioFirmwareUpdate == null)
                m_RadioFirmwareUpdate = new RadioFirmwareUpdate();

            if (m_SoftwareUpdate == null)
                m_SoftwareUpdate = new SoftwareUpdate();

            if (m_ReadPoint == null)
                m_ReadPoint = new ReadPoint();

            if (m_RadioConfigUpdate == null)
                m_RadioConfigUpdate = new RadioConfigUpdate();

            if (m_TimeZone == null)
                m_TimeZone = new TimeZone();

            m_LocalTime = DateTime.Now;

            if (m_ReaderInfo == null)
                m_ReaderInfo = new ReaderInfo();

            if (m_USBOperationMode == null)
                m_USBOperationMode = new USBOperationMode();

            if (m_UserAppDeployment == null)
                m_UserAppDeployment = new UserApp();

            if (m_Region == null)
                m_Region = new ReaderRegion();

        }

        ~ReaderManagement()
        {
            // Passes false, so the finalizer never logs out or calls the backend.
            this.Dispose(false);
        }

        /// <summary>
        /// Destructor is used to free the memory. Logout from the Reader takes place 
        /// if the disposing variable is true
        /// </summary>
        public void Dispose()
        {
            // A second Dispose throws instead of being ignored, so callers must dispose exactly
            // once.
            if (m_bDisposed)
            {
                throw new InvalidUsageException("Dispose : ",
                    Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
            }
           
            //Dispose the allocated objects.
            Dispose(true);
        }
        /// <summary>
        /// With disposing true, an open session is logged out first. With false, from the
        /// finalizer, no backend call is made and only the disposed flag is set.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!m_bDisposed)
            {
                if (disposing)
                {

                    //If user forgot to logout and the reader is online,
                    //perform logout while destroying the reader management instance.
                    if (m_bIsLoggedIn)
                    {
                        // Logout is called while m_bDisposed is still false. It honours the reader
                        // type from the last Login, so an RE session is only marked logged out
                        // here.
                        Logout();
                    }

                }
            }
            // The flag is set only after Logout has run, because Logout throws on a disposed
            // object and would fail if the flag were set first. If Logout throws, this line is not
            // reached and the object stays undisposed, so Dispose can be called again.
            m_bDisposed = true;

        }
        // Properties

        /// <summary>
        /// rfidApi4Abstract provides factory method for both LLRP and NGE SDK API calls
        /// </summary>
        public RfidApi4Abstract RfidApi4Abstract
        {
            // Returns the backend now in use. After an RE login this is the NGEAPIAccess created
            // by Login, not the one given at construction.
            get
            {              
                    return m_rfidApi4Abstract;         
            }
        }

        /// <summary>
        /// Property to hold the Trace level. It sets/gets the trace level value as well.
        /// </summary>
        public TRACE_LEVEL TraceLevel
        {
            get
            {
                     // Returns the cached value only; the reader is never queried. Before the
                     // first successful set this is TRACE_LEVEL's default value.
                     return m_eTraceLevel;   
                
            }
            set
            {           
                
                    // Unlike the other settings, this setter has no disposed or login check and
                    // raises nothing on failure. The cached value changes only when the backend
                    // reports success.
                    if (m_rfidApi4Abstract.SetTraceLevel(m_hReaderManagementHandle, (UInt32)value) == RFIDResults.RFID_API_SUCCESS)
                    {
                        m_eTraceLevel = value;

                    }
                
            }
        }

        /// <summary>
        /// Gets/Sets the Antenna mode. Single or Automatic(Multiple).
        /// </summary>
        public ANTENNA_MODE AntennaMode
        {
            // Every read queries the reader and overwrites the cached m_eAntennaMode through ref,
            // so the cache follows the reader rather than the last value set.
            get
            {
                if (m_bDisposed)
                {
                    throw new InvalidUsageException("AntennaMode : ",
                        Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
                }
               


                    //Is ReaderManagement object logged-in with host?
                    if (m_bIsLoggedIn == false)
                    {
                        throw new InvalidUsageException("AntennaMode : ",
                            Resources.GetString("ERROR_READERMGMT_NOTLOGGEDIN"));
                    }

                    //Query the DLL.
                    //Get the value of the antenna mode
                    RFIDResults res = m_rfidApi4Abstract.GetAntennaMode(m_hReaderManagementHandle, ref m_eAntennaMode);


                    //Error checking..
                    if (res != RFIDResults.RFID_API_SUCCESS)
                    {
                        ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "GetAntennaMode", res, true, m_rfidApi4Abstract);
                    }


                    //Everything went well. Return the value.
                    return m_eAntennaMode;
                



            }
            // The cached mode changes only after the reader accepts the new one.
            set
            {
                if (m_bDisposed)
                {
                    throw new InvalidUsageException("AntennaMode : ",
                        Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
                }
                

                    //Is ReaderManagement object logged-in with host?
                    if (m_bIsLoggedIn == false)
                    {
                        throw new InvalidUsageException("AntennaMode : ",
                            Resources.GetString("ERROR_READERMGMT_NOTLOGGEDIN"));
                    }

                    //Query the DLL.
                    RFIDResults res = m_rfidApi4Abstract.SetAntennaMode(m_hReaderManagementHandle, value);

                    //Error checking..
                    if (res != RFIDResults.RFID_API_SUCCESS)
                    {
                        ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "SetAntennaMode", res, true, m_rfidApi4Abstract);
                    }

                    //Successful Update the Local variable.
                    m_eAntennaMode = value;
                
            }
        }

        /// <summary>
        /// Gets the log in status
        /// </summary>
        public bool IsLoggedIn
        {
            get
            {
                if (m_bDisposed)
                {
                    // Once disposed, the getter reports false and clears the flag for good, so no
                    // later check sees a live session on a disposed object.
                    m_bIsLoggedIn = false;
                }
                return m_bIsLoggedIn;
            }
        }

        /// <summary>
        /// Gets the config file handle
        /// </summary>
        public Profile Profile
        {
            get
            {
                if (m_bDisposed)
                {
                    throw new InvalidUsageException("ConfigFile : ",
                        Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
                }

                //Is ReaderManagement object logged-in with host?
                if (m_bIsLoggedIn == false)
                {
                    throw new InvalidUsageException("ConfigFile : ",
                        Resources.GetString("ERROR_READERMGMT_NOTLOGGEDIN"));
                }

                // The same Profile instance is returned on every call. It works only through the
                // handle and backend that Login assigned to it.
                return m_ConfigFile;
            }
        }

        /// <summary>
        /// Gets the reader firmware handle
        /// </summary>
        public RadioFirmwareUpdate RadioFirmwareUpdate
        {
            get
            {
                if (m_bDisposed)
                {
                    throw new InvalidUsageException("RadioFirmwareUpdate : ",
                        Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
                }

                //Is ReaderManagement object logged-in with host?
                if (m_bIsLoggedIn == false)
                {
                    throw new InvalidUsageException("RadioFirmwareUpdate : ",
                        Resources.GetString("ERROR_READERMGMT_NOTLOGGEDIN"));
                }

                // Same instance on every call, wired to the reader by Login.
                return m_RadioFirmwareUpdate;
            }
        }

        /// <summary>
        /// Gets the software update handle
        /// </summary>
        public SoftwareUpdate SoftwareUpdate
        {
            get
            {
                if (m_bDisposed)
                {
                    throw new InvalidUsageException("SoftwareUpdate : ",
                        Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
                }

                //Is ReaderManagement object logged-in with host?
                if (m_bIsLoggedIn == false)
                {
                    throw new InvalidUsageException("SoftwareUpdate : ",
                        Resources.GetString("ERROR_READERMGMT_NOTLOGGEDIN"));
                }

                return m_SoftwareUpdate;
            }
        }

        /// <summary>
        /// Gets the radio configuration handle
        /// </summary>
        public RadioConfigUpdate RadioConfigUpdate
        {
            get
            {
                if (m_bDisposed)
                {
                    throw new InvalidUsageException("SoftwareUpdate : ",
                        Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
                }

                //Is ReaderManagement object logged-in with host?
                if (m_bIsLoggedIn == false)
                {
                    throw new InvalidUsageException("SoftwareUpdate : ",
                        Resources.GetString("ERROR_READERMGMT_NOTLOGGEDIN"));
                }

                // Same instance on every call, wired to the reader by Login.
                return m_RadioConfigUpdate;
            }
        }

        /// <summary>
        /// Gets the read point handle
        /// </summary>
        public ReadPoint ReadPoint
        {
            get
            {
                if (m_bDisposed)
                {
                    throw new InvalidUsageException("ReadPoint : ",
                        Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
                }

                //Is ReaderManagement object logged-in with host?
                if (m_bIsLoggedIn == false)
                {
                    throw new InvalidUsageException("ReadPoint : ",
                        Resources.GetString("ERROR_READERMGMT_NOTLOGGEDIN"));
                }

                return m_ReadPoint;
            }
        }

        /// <summary>
        /// Gets the user app deployment handle
        /// </summary>
        public UserApp UserApp
        {
            get
            {
                if (m_bDisposed)
                {
                    throw new InvalidUsageException("UserAppDeployment : ",
                        Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
                }

                //Is ReaderManagement object logged-in with host?
                if (m_bIsLoggedIn == false)
                {
                    throw new InvalidUsageException("UserAppDeployment : ",
                        Resources.GetString("ERROR_READERMGMT_NOTLOGGEDIN"));
                }

                return m_UserAppDeployment;
            }
        }




        #region Public Methods
        /// <summary>
        ///  Login to the reader with login information
        /// </summary>
        /// <param name="loginInfo">login information</param>
        public void Login(LoginInfo loginInfo,READER_TYPE readerType)
        {
            if (m_bDisposed)
            {
                throw new InvalidUsageException("Login : ",
                        Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
            }
            if(readerType == READER_TYPE.RE)
            {

                // This path reads loginInfo directly, so a null loginInfo raises a
                // NullReferenceException here rather than an InvalidUsageException.
                if (string.IsNullOrWhiteSpace(loginInfo.Comport))
                {
                    throw new InvalidUsageException("Login : " + Resources.GetString("ERROR_COMPORT_INVALID"),
                        Resources.GetString("ERROR_COMPORT_INVALID"));
                }
                // Accepts only baud rates that are named values of SUPPORTED_BAUDRATE. The port
                // itself is not opened or probed at this point.
                if(!Enum.IsDefined(typeof(SUPPORTED_BAUDRATE), loginInfo.Baudrate))
                {
                    throw new InvalidUsageException("Login : " + Resources.GetString("ERROR_BAUDRATE_UNSUPPORTED"),
                        Resources.GetString("ERROR_BAUDRATE_UNSUPPORTED"));
                }
                //init NGEAPIAccess constructor
                m_rfidApi4Abstract = new NGEAPIAccess(loginInfo.Comport, (int)loginInfo.Baudrate);
                //set loginInfo
                loginInfo = new LoginInfo(loginInfo.Comport, (int)loginInfo.Baudrate);

            }

            //Login to the reader with login info.
            RFIDResults res = 
                m_rfidApi4Abstract.Login(ref m_hReaderManagementHandle,   loginInfo,readerType, System.IntPtr.Zero);
            
            
             // The login flag is set only after this check, so a failed login leaves it at its
             // earlier value. Login does not check whether a session is already open; a repeated
             // call overwrites m_hReaderManagementHandle without logging the previous one out.
             if (res != RFIDResults.RFID_API_SUCCESS)
            {
                // A zero handle means Login produced no session, and only in that case is false
                // passed to ThrowException. A non-zero handle returned with a failure is passed
                // with true.
                if (m_hReaderManagementHandle == System.IntPtr.Zero)
                {
                    ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "Login", res, false, m_rfidApi4Abstract);
                }
                else
                {
                    ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "Login", res, true, m_rfidApi4Abstract);
                }
            }

            //Successful login. Update the local status variables.
            m_bIsLoggedIn = true;
            // Logout reads this to decide whether to call the backend, so it holds the type of
            // the latest successful Login; a Login that throws leaves the open session's type.
            this.readerType = readerType;

            // The sub-objects were built in the constructor with no handle and no backend. They
            // can reach the reader only after this block gives them both. On the RE path the
            // backend was replaced above, so every successful Login must redo this wiring,
            // including a repeated one.
            m_ConfigFile.m_hReaderManagementHandle = m_hReaderManagementHandle;
            m_ConfigFile.m_rfidApi4Abstract = m_rfidApi4Abstract;
            m_LLRPConnection.m_hReaderManagementHandle = m_hReaderManagementHandle;
            m_LLRPConnection.m_rfidApi4Abstract = m_rfidApi4Abstract;
            m_RadioFirmwareUpdate.m_hReaderManagementHandle = m_hReaderManagementHandle;
            m_RadioFirmwareUpdate.m_rfidApi4Abstract = m_rfidApi4Abstract;
            m_SoftwareUpdate.m_hReaderManagementHandle = m_hReaderManagementHandle;
            m_SoftwareUpdate.m_rfidApi4Abstract = m_rfidApi4Abstract;
            m_ReadPoint.m_hReaderManagementHandle = m_hReaderManagementHandle;
            m_ReadPoint.m_rfidApi4Abstract = m_rfidApi4Abstract;
            m_RadioConfigUpdate.m_hReaderManagementHandle = m_hReaderManagementHandle;
            m_RadioConfigUpdate.m_rfidApi4Abstract = m_rfidApi4Abstract;
            m_TimeZone.m_hReaderManagementHandle = m_hReaderManagementHandle;
            m_TimeZone.m_rfidApi4Abstract = m_rfidApi4Abstract;
            m_UserAppDeployment.m_hReaderManagementHandle = m_hReaderManagementHandle;
            m_UserAppDeployment.m_rfidApi4Abstract = m_rfidApi4Abstract;
            m_Region.m_hReaderManagementHandle = m_hReaderManagementHandle;
            m_Region.m_rfidApi4Abstract = m_rfidApi4Abstract;
        }

        /// <summary>
        /// Logout from the reader.
        /// </summary>
        public void Logout()
        {
            if (m_bDisposed)
            {
                throw new InvalidUsageException("Logout : ",
                        Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
            }

            // Calling Logout when not logged in does nothing and raises no error.
            if (m_bIsLoggedIn == true)
            {
                //Logout from the reader.
                
                    if (readerType == READER_TYPE.RE)
                    {
                        // RE sessions make no backend Logout call; only the login flag is cleared
                        // below.
                        //do nothing
                    }
                    else
                    {
                        // For other reader types the flag is cleared only after the backend
                        // reports success. A failure goes to ThrowException before that point.
                        RFIDResults res = m_rfidApi4Abstract.Logout(m_hReaderManagementHandle);

                        //Error checking..
                        if (res != RFIDResults.RFID_API_SUCCESS)
                        {
                            ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "Logout", res, true, m_rfidApi4Abstract);
                        }
                    }
               

                //Successful logout , Update the local status variables
                m_bIsLoggedIn = false;
            }
        }

        /// <summary>
        /// Sets the cable loss compensation values.
        /// </summary>
        /// <param name="cableLossCompensationInfo">Cable loss compensation values</param>
        public void SetCableLossCompensation(CableLossCompensation[] cableLossCompensationInfo)
        {
                       
            //Query the DLL.
            RFIDResults res = m_rfidApi4Abstract.SetCableLossCompensation(m_hReaderManagementHandle,
                                                  cableLossCompensationInfo);

            //Error checking..
            if (res != RFIDResults.RFID_API_SUCCESS)
            {
                // This method makes no disposed or login check. The call goes out with whatever
                // handle is current, and any failure surfaces only through ThrowException.
                ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "SetCableLossCompensation", res, true, m_rfidApi4Abstract);
            }

        }

        /// <summary>
        /// Gets the cable loss compensation values of the antenna.
        /// </summary>
        /// <param name="antennaID">Antenna id whose compensation value is to be 
        /// retrieved.</param>
        /// <returns>Cable loss compensation of the antenna</returns>
        public CableLossCompensation GetCableLossCompensation(UInt32 antennaID)
        {
           
            
            //Query the DLL.
            CableLossCompensation cableInfo = new CableLossCompensation();
            // No disposed or login check is made here. The antenna ID is cut to 16 bits, so 65537
            // (0x10001) queries antenna 1.
            cableInfo.AntennaID = (UInt16)antennaID;
            RFIDResults res = m_rfidApi4Abstract.GetCableLossCompensation(m_hReaderManagementHandle, ref cableInfo);

            //Error checking..
            if (res != RFIDResults.RFID_API_SUCCESS)
            {
                ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "GetCableLossCompensation", res, true, m_rfidApi4Abstract);
                // Reached only if ThrowException returns without throwing.
                return null;
            }
            return cableInfo;
        }

        /// <summary>
        /// Immediately cease any readers activity and restart the system. 
        /// This should behave equal to power cycling the reader.
        /// </summary>
        public void Restart()
        {
            // After a successful restart the login flag and handle are left as they were.
            if (m_bDisposed)
            {
                throw new InvalidUsageException("Restart : ",
                    Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
            }

            //Is ReaderManagement object logged-in with host?
            if (m_bIsLoggedIn == false)
            {
                throw new InvalidUsageException("Restart : ",
                    Resources.GetString("ERROR_READERMGMT_NOTLOGGEDIN"));
            }

            //Query the DLL.
            RFIDResults res = m_rfidApi4Abstract.Restart(m_hReaderManagementHandle);

            //Error checking..
            if (res != RFIDResults.RFID_API_SUCCESS)
            {
                ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "Restart", res, true, m_rfidApi4Abstract);
            }
        }

        /// <summary>
        /// Gets the system information of the reader like firmware version.
        /// </summary>
        /// <returns>System information</returns>
        public SystemInfo GetSystemInfo()
        {
            if (m_bDisposed)
            {
                throw new InvalidUsageException("GetSystemInfo : ",
                    Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
            }

            //Is ReaderManagement object logged-in with host?
            if (m_bIsLoggedIn == false)
            {
                throw new InvalidUsageException("GetSystemInfo : ",
                    Resources.GetString("ERROR_READERMGMT_NOTLOGGEDIN"));
            }

            SystemInfo systemInfo = new SystemInfo();

            //Query the DLL.
            RFIDResults res = m_rfidApi4Abstract.GetSystemInfo(m_hReaderManagementHandle, ref systemInfo);

            //Error checking..
            if (res != RFIDResults.RFID_API_SUCCESS)
            {
                ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "GetSystemInfo", res, true, m_rfidApi4Abstract);
            }

            return systemInfo;
        }

        /// <summary>
        /// Gets the health status of the specified service.
        /// </summary>
        /// <param name="serviceID">Reader service to query.</param>
        /// <returns>Health status (Up or Down).</returns>
        public HEALTH_STATUS GetHealthStatus(SERVICE_ID serviceID)
        {
            if (m_bDisposed)
            {
                throw new InvalidUsageException("GetHealthStatus : ",
                    Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
            }

            //Is ReaderManagement object logged-in with host?
            if (m_bIsLoggedIn == false)
            {
                throw new InvalidUsageException("GetHealthStatus : ",
                    Resources.GetString("ERROR_READERMGMT_NOTLOGGEDIN"));
            }

            
            // Starting value kept if the backend does not write a status.
            HEALTH_STATUS status = HEALTH_STATUS.DOWN;
            //Query the DLL.
            RFIDResults res = m_rfidApi4Abstract.GetHealthStatus(m_hReaderManagementHandle, serviceID, ref status, IntPtr.Zero);

            //Error checking..
            if (res != RFIDResults.RFID_API_SUCCESS)
            {
                ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "GetHealthStatus", res, true, m_rfidApi4Abstract);
                
            }

            return status;
        }

        /// <summary>
        /// Sets the LED usage for indication purpose.
        /// </summary>
        /// <param name="ledInfo">Information of LED to be set.</param>
        public void SetUserLED(LedInfo ledInfo)
        {
            if (m_bDisposed)
            {
                throw new InvalidUsageException("SetUserLED : ",
                    Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
            }

            //Is ReaderManagement object logged-in with host?
            if (m_bIsLoggedIn == false)
            {
                throw new InvalidUsageException("SetUserLED : ",
                    Resources.GetString("ERROR_READERMGMT_NOTLOGGEDIN"));
            }
            // The null check comes after the disposed and login checks, so those errors take
            // precedence.
            if (ledInfo == null)
            {
                throw new InvalidUsageException("SetUserLED - ledInfo",
                    Resources.GetString("ERROR_PARAMETER_NULL"));
            }

            //Query the DLL.
            RFIDResults res = m_rfidApi4Abstract.SetUserLED(m_hReaderManagementHandle, ref ledInfo);

            //Error checking..
            if (res != RFIDResults.RFID_API_SUCCESS)
            {
                // ledInfo is passed by ref as this method's own parameter, so a replacement by the
                // backend does not reach the caller's variable.
                ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "SetUserLED", res, true, m_rfidApi4Abstract);
            }
        }

        /// <summary>
        /// Set to GPI debounce time in milliseconds
        /// </summary>
        public UInt32 GPIDebounceTimeMilliseconds
        {
            // Every read writes the reader's current debounce time into the cached field through
            // ref.
            get
            {
                if (m_bDisposed)
                {
                    throw new InvalidUsageException("GPIDebounceTimeMilliseconds : ",
                        Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
                }

                //Is ReaderManagement object logged-in with host?
                if (m_bIsLoggedIn == false)
                {
                    throw new InvalidUsageException("GPIDebounceTimeMilliseconds : ",
                        Resources.GetString("ERROR_READERMGMT_NOTLOGGEDIN"));
                }

                //Query the DLL.
                RFIDResults res = m_rfidApi4Abstract.GetGPIDebounceTime(m_hReaderManagementHandle, 
                                                        ref m_GPIDebounceTimeMilliseconds, 
                                                        IntPtr.Zero);

                //Error checking..
                if (res != RFIDResults.RFID_API_SUCCESS)
                {
                    ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "GPIDebounceTimeMilliseconds", res, true, m_rfidApi4Abstract);
                }


                //Return the value.
                return m_GPIDebounceTimeMilliseconds;
            }
            // The cached value changes only after the backend accepts it. The value is passed on
            // without any range check.
            set
            {
                if (m_bDisposed)
                {
                    throw new InvalidUsageException("GPIDebounceTimeMilliseconds : ",
                        Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
                }

                //Is ReaderManagement object logged-in with host?
                if (m_bIsLoggedIn == false)
                {
                    throw new InvalidUsageException("GPIDebounceTimeMilliseconds : ",
                        Resources.GetString("ERROR_READERMGMT_NOTLOGGEDIN"));
                }
                
                //Query the DLL.
                RFIDResults res = m_rfidApi4Abstract.SetGPIDebounceTime(m_hReaderManagementHandle, 
                                                        value, IntPtr.Zero);

                //Error checking..
                if (res != RFIDResults.RFID_API_SUCCESS)
                {
                    ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "GPIDebounceTimeMilliseconds", res, true, m_rfidApi4Abstract);
                }

                //Successful update to local variables.
                m_GPIDebounceTimeMilliseconds = value;
            }
        }		

        /// <summary>
        /// Gets the temperature status of the reader's RF module.
        /// </summary>
        public TemperatureStatus Temperature
        {
            get
            {
                if (m_bDisposed)
                {
                    throw new InvalidUsageException("Temperature : ",
                        Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
                }

                //Is ReaderManagement object logged-in with host?
                if (m_bIsLoggedIn == false)
                {
                    throw new InvalidUsageException("Temperature : ",
                        Resources.GetString("ERROR_READERMGMT_NOTLOGGEDIN"));
                }              

                // A fresh status is built on every read; nothing is cached between calls.
                TemperatureStatus tempStatus = new TemperatureStatus();

                // this will work for LLRP and Native Api
                RFIDResults res = m_rfidApi4Abstract.GetTemperatureStatus(m_hReaderManagementHandle, ref tempStatus);

                //Error checking-..
                if (res != RFIDResults.RFID_API_SUCCESS)
                {
                    ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "Temperature", res, true, m_rfidApi4Abstract);
                }

                return tempStatus;
            }
        }

        /// <summary>
        /// Gets the reader time zone.
        /// </summary>
        public TimeZone TimeZone
        {
            get
            {
                if (m_bDisposed)
                {
                    throw new InvalidUsageException("TimeZone : ",
                        Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
                }

                //Is ReaderManagement object logged-in with host?
                if (m_bIsLoggedIn == false)
                {
                    throw new InvalidUsageException("TimeZone : ",
                        Resources.GetString("ERROR_READERMGMT_NOTLOGGEDIN"));
                }

                // Same instance on every call, wired to the reader by Login. The getter itself
                // makes no reader call.
                return m_TimeZone;
            }
            
        }

        /// <summary>
        /// Gets/Sets the reader local time
        /// </summary>
        public DateTime LocalTime
        {
            // Every read asks the reader and overwrites the cached time, which until then holds
            // the host clock from construction.
            get
            {
                if (m_bDisposed)
                {
                    throw new InvalidUsageException("LocalTime : ",
                        Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
                }

                //Is ReaderManagement object logged-in with host?
                if (m_bIsLoggedIn == false)
                {
                    throw new InvalidUsageException("LocalTime : ",
                        Resources.GetString("ERROR_READERMGMT_NOTLOGGEDIN"));
                }

                //Query the DLL.
                RFIDResults res = m_rfidApi4Abstract.GetLocalTime(m_hReaderManagementHandle, ref m_LocalTime);

                //Error checking-.
                if (res != RFIDResults.RFID_API_SUCCESS)
                {
                    ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "LocalTime", res, true, m_rfidApi4Abstract);
                }

                return m_LocalTime;
            }
            // The value goes to the backend by ref, so the cache below stores whatever the backend
            // leaves in it, not necessarily the caller's original.
            set
            {
                if (m_bDisposed)
                {
                    throw new InvalidUsageException("LocalTime : ",
                        Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
                }

                //Is ReaderManagement object logged-in with host?
                if (m_bIsLoggedIn == false)
                {
                    throw new InvalidUsageException("LocalTime : ",
                        Resources.GetString("ERROR_READERMGMT_NOTLOGGEDIN"));
                }

                //Query the DLL.
                RFIDResults res = m_rfidApi4Abstract.SetLocalTime(m_hReaderManagementHandle, ref value);

                //Error checking-.
                if (res != RFIDResults.RFID_API_SUCCESS)
                {
                    ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "LocalTime", res, true, m_rfidApi4Abstract);
                }

                //Successfull update to the local variables.
                m_LocalTime = value;
            }
        }

        /// <summary>
        /// Gets/Sets the USB operation mode
        /// </summary>
        public USBOperationMode USBOperationMode
        {
            get
            {
                if (m_bDisposed)
                {
                    throw new InvalidUsageException("USBOperationInfo : ",
                        Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
                }

                //Is ReaderManagement object logged-in with host?
                if (m_bIsLoggedIn == false)
                {
                    throw new InvalidUsageException("USBOperationInfo : ",
                        Resources.GetString("ERROR_READERMGMT_NOTLOGGEDIN"));
                }

                //Query the DLL.
                RFIDResults res = m_rfidApi4Abstract.GetUSBOperationMode(m_hReaderManagementHandle, ref m_USBOperationMode);

                //Error checking-.
                if (res != RFIDResults.RFID_API_SUCCESS)
                {
                    ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "USBOperationInfo", res, true, m_rfidApi4Abstract);
                }

                // The cached field is filled by the backend through ref on every read, so it
                // reflects the reader's current mode.
                return m_USBOperationMode;
            }
            // The value goes by ref, so the cache below keeps whatever the backend leaves in it.
            set
            {
                if (m_bDisposed)
                {
                    throw new InvalidUsageException("USBOperationInfo : ",
                        Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
                }

                //Is ReaderManagement object logged-in with host?
                if (m_bIsLoggedIn == false)
                {
                    throw new InvalidUsageException("USBOperationInfo : ",
                        Resources.GetString("ERROR_READERMGMT_NOTLOGGEDIN"));
                }
                
                //Query the DLL.
                RFIDResults res = m_rfidApi4Abstract.SetUSBOperationMode(m_hReaderManagementHandle, ref value);

                //Error checking-.
                if (res != RFIDResults.RFID_API_SUCCESS)
                {
                    ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "USBOperationInfo", res, true, m_rfidApi4Abstract);
                }

                //Successful update to the loval variables.
                m_USBOperationMode = value;

            }
        }

        /// <summary>
        /// Gets/Sets the power negotiation state
        /// </summary>
        public Boolean PowerNegotiationState
        {
            // Every read refreshes the cached state from the reader.
            get 
            {
                if (m_bDisposed)
                {
                    throw new InvalidUsageException("PowerNegotiationState : ",
                        Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
                }

                //Is ReaderManagement object logged-in with host?
                if (m_bIsLoggedIn == false)
                {
                    throw new InvalidUsageException("PowerNegotiationState : ",
                        Resources.GetString("ERROR_READERMGMT_NOTLOGGEDIN"));
                }

                //Query the DLL.
                RFIDResults res = m_rfidApi4Abstract.GetPowerNegotiationState(m_hReaderManagementHandle, ref m_PowerNegotiateState);

                //Error checking-.
                if (res != RFIDResults.RFID_API_SUCCESS)
                {
                    ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "PowerNegotiationState", res, true, m_rfidApi4Abstract);
                }
                
                //Everything went well. Return the value.
                return m_PowerNegotiateState;
            }
            // The cached state changes only after the backend accepts the new one.
            set
            {
                if (m_bDisposed)
                {
                    throw new InvalidUsageException("PowerNegotiationState : ",
                        Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
                }

                //Is ReaderManagement object logged-in with host?
                if (m_bIsLoggedIn == false)
                {
                    throw new InvalidUsageException("PowerNegotiationState : ",
                        Resources.GetString("ERROR_READERMGMT_NOTLOGGEDIN"));
                }

                //Query the DLL.
                RFIDResults res = m_rfidApi4Abstract.SetPowerNegotiationState(m_hReaderManagementHandle, value);

                //Error checking-
                if (res != RFIDResults.RFID_API_SUCCESS)
                {
                    ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "PowerNegotiationState", res, true, m_rfidApi4Abstract);
                }

                //Successful update to the local variables
                m_PowerNegotiateState = value;            
            }
        }

        /// <summary>
        /// Gets the power negotiation status
        /// </summary>
        public POWER_NEGOTIATION_STATUS PowerNegotiationStatus
        {
            get 
            {
                if (m_bDisposed)
                {
                    throw new InvalidUsageException("PowerNegotiationStatus : ",
                        Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
                }

                //Is ReaderManagement object logged-in with host?
                if (m_bIsLoggedIn == false)
                {
                    throw new InvalidUsageException("PowerNegotiationStatus : ",
                        Resources.GetString("ERROR_READERMGMT_NOTLOGGEDIN"));
                }

                // Starting value kept if the backend does not write a status. The status is never
                // cached between reads.
                POWER_NEGOTIATION_STATUS state = POWER_NEGOTIATION_STATUS.DISABLED_STATE;

                //Query the DLL.
                RFIDResults res = m_rfidApi4Abstract.GetPowerNegotiationStatus(m_hReaderManagementHandle, ref state);

                //Error checking-.
                if (res != RFIDResults.RFID_API_SUCCESS)
                {
                    ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "PowerNegotiationStatus", res, true, m_rfidApi4Abstract);
                }

                // The status is read from the reader on every call and is never kept in a field.
                return state;
            }
            
        }

        /// <summary>
        /// Gets/Sets the reader info
        /// </summary>
        public ReaderInfo ReaderInfo
        {
            get
            {
                if (m_bDisposed)
                {
                    throw new InvalidUsageException("ReaderInfo : ",
                        Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
                }

                //Is ReaderManagement object logged-in with host?
                if (m_bIsLoggedIn == false)
                {
                    throw new InvalidUsageException("ReaderInfo : ",
                        Resources.GetString("ERROR_READERMGMT_NOTLOGGEDIN"));
                }

                //Query the DLL.
                RFIDResults res = m_rfidApi4Abstract.GetReaderInfo(m_hReaderManagementHandle, ref m_ReaderInfo);

                //Error checking
                if (res != RFIDResults.RFID_API_SUCCESS)
                {
                    ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "ReaderInfo", res, true, m_rfidApi4Abstract);
                }

                // The cache is what the backend filled through ref, so a read reflects the reader
                // and replaces any value set earlier.
                return m_ReaderInfo;
            }
            set
            {
                if (m_bDisposed)
                {
                    throw new InvalidUsageException("ReaderInfo : ",
                        Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
                }

                //Is ReaderManagement object logged-in with host?
                if (m_bIsLoggedIn == false)
                {
                    throw new InvalidUsageException("ReaderInfo : ",
                        Resources.GetString("ERROR_READERMGMT_NOTLOGGEDIN"));
                }

                //Query the DLL.
                RFIDResults res = m_rfidApi4Abstract.SetReaderInfo(m_hReaderManagementHandle, ref value);

                //Error checking-
                if (res != RFIDResults.RFID_API_SUCCESS)
                {
                    ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "ReaderInfo", res, true, m_rfidApi4Abstract);
                }

                //Succesful update to the local variables.
                m_ReaderInfo = value;
            }
        }

        /// <summary>
        /// Gets the reader statistics for either reader or specified antenna.
        /// </summary>
        /// <param name="antennaID">Reader antenna to query (Pass 0 to query reader stats).</param>
        /// <returns>Reader or antenna statistics based on the parameter</returns>
        public ReaderStatistics GetReaderStatistics(UInt16 antennaID)
        {
            
            // No disposed or login check is made here. Antenna ID 0 asks for reader-wide
            // statistics; any other ID asks for that antenna's.
            ReaderStatistics tagStats = new ReaderStatistics();
            //Query the DLL with antennaID set
            RFIDResults res = m_rfidApi4Abstract.GetReaderStats(m_hReaderManagementHandle, antennaID, ref tagStats);

            //Error checking..
            if (res != RFIDResults.RFID_API_SUCCESS)
            {
                ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "GetReaderStatistics", res, true, m_rfidApi4Abstract);
            }


            return tagStats;
        }

        /// <summary>
        /// Clears(reset) the reader statistics for reader or any antenna.
        /// </summary>
        /// <returns>Result of the clearing operation </returns>
        public Boolean ClearReaderStatistics()
        {
            //Query the DLL.
            RFIDResults res = m_rfidApi4Abstract.ClearReaderStats(m_hReaderManagementHandle);

            //Error checking-
            if (res != RFIDResults.RFID_API_SUCCESS)
            {
                // No disposed or login check is made here. A failure goes to ThrowException
                // instead of returning false.
                ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "ClearReaderStatistics", res, true, m_rfidApi4Abstract);
            }

            // True is returned whenever the backend reports success.
            return true;
        }

        /// <summary>
        /// Gets the llrp connection instance.
        /// </summary>
        public LLRPConnection LLRPConnection
        {
            get
            {
                if (m_bDisposed)
                {
                    throw new InvalidUsageException("LLRPConnection : ",
                        Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
                }

                //Is ReaderManagement object logged-in with host?
                if (m_bIsLoggedIn == false)
                {
                    throw new InvalidUsageException("LLRPConnection : ",
                        Resources.GetString("ERROR_READERMGMT_NOTLOGGEDIN"));
                }

                // Same instance on every call, wired to the reader by Login.
                return m_LLRPConnection;
            }

        }

        /// <summary>
        /// Change the password of the given user.
        /// 1.  Normal user and FSE user can change their own password.
        /// 2.	Only FSE can create new users with or without giving password.
        /// </summary>
        /// <param name="userInfo">User information specifying the user and the 
        /// new password</param>
        public void ChangePassword(UserInfo userInfo)
        {
            // Only the disposed and login state are checked. userInfo goes to the backend as
            // given, and because the ref is on this method's parameter, a replacement by the
            // backend does not reach the caller's variable.
            if (m_bDisposed)
            {
                throw new InvalidUsageException("ChangePassword : ",
                    Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
            }

            //Is ReaderManagement object logged-in with host?
            if (m_bIsLoggedIn == false)
            {
                throw new InvalidUsageException("ChangePassword : ",
                    Resources.GetString("ERROR_READERMGMT_NOTLOGGEDIN"));
            }

            //Query the dll.
            RFIDResults res = m_rfidApi4Abstract.ChangePassword(m_hReaderManagementHandle, ref userInfo);

            //Error checking-..
            if (res != RFIDResults.RFID_API_SUCCESS)
            {
                ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "ChangePassword", res, true, m_rfidApi4Abstract);
            }            
        }

        /// <summary>
        /// Enable power saving on reader, go to sleep if not polled for a
        /// specific time;
        /// </summary>
        /// <param name="Timeout">Idle timeout in ms, set to 0 to disable sleep mode</param>
        public void TurnOffRadioWhenIdle(int Timeout)
        {

            // A timeout of 0 disables sleep mode. Other values, negative ones included, go to the
            // backend without a range check.
            if (m_bDisposed)
            {
                throw new InvalidUsageException("TurnOffRadioWhenIdle : ",
                    Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
            }

            //Is ReaderManagement object logged-in with host?
            if (m_bIsLoggedIn == false)
            {
                throw new InvalidUsageException("TurnOffRadioWhenIdle : ",
                    Resources.GetString("ERROR_READERMGMT_NOTLOGGEDIN"));
            }

            //Query the dll.
            RFIDResults res = m_rfidApi4Abstract.TurnOffRadioWhenIdle(m_hReaderManagementHandle, Timeout);

            //Error checking-..
            if (res != RFIDResults.RFID_API_SUCCESS)
            {
                ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "TurnOffRadioWhenIdle", res, true, m_rfidApi4Abstract);
            }                                
        }

        /// <summary>
        /// Get the Radio Idle Timeout value
        /// </summary>
        /// <param name="Timeout">Receives the idle timeout in ms</param>
        public void GetRadioIdleTimeout(ref int Timeout)
        {

            // Timeout keeps the caller's value unless the backend writes it. Errors here are
            // labelled TurnOffRadioWhenIdle.
            if (m_bDisposed)
            {
                throw new InvalidUsageException("TurnOffRadioWhenIdle : ",
                    Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
            }

            //Is ReaderManagement object logged-in with host?
            if (m_bIsLoggedIn == false)
            {
                throw new InvalidUsageException("TurnOffRadioWhenIdle : ",
                    Resources.GetString("ERROR_READERMGMT_NOTLOGGEDIN"));
            }

            //Query the dll.
            RFIDResults res = m_rfidApi4Abstract.GetRadioIdleTimeout(m_hReaderManagementHandle, ref Timeout);

            //Error checking-..
            if (res != RFIDResults.RFID_API_SUCCESS)
            {
                ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "TurnOffRadioWhenIdle", res, true, m_rfidApi4Abstract);
            }
            

        }

        /// <summary>
        /// Gets the reader region.
        /// </summary>
        public ReaderRegion ReaderRegion
        {
            get
            {
                if (m_bDisposed)
                {
                    throw new InvalidUsageException("Region : ",
                        Resources.GetString("ERROR_DISPOSEDOBJECTACCESS"));
                }

                //Is ReaderManagement object logged-in with host?
                if (m_bIsLoggedIn == false)
                {
                    throw new InvalidUsageException("Region : ",
                        Resources.GetString("ERROR_READERMGMT_NOTLOGGEDIN"));
                }

                // Same instance on every call, wired to the reader by Login.
                return m_Region;
            }
        }

        #endregion Public Methods
    }
}
