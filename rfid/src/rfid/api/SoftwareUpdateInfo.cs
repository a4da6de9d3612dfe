namespace rfid.api
{
    /// <summary>	
    /// Stores the connection parameters used to update the reader's firmware.
    /// </summary>
    public class SoftwareUpdateInfo
    {
        /// <summary>
        /// The three values are plain strings, read and written only through the properties below.
        /// </summary>
        private string m_sHostName;
        private string m_sUserName;
        private string m_sPassword;
        private RfidApi4Abstract m_rfidApi4Abstract;
        
		/// <summary>	
		/// Create a SoftwareUpdateInfo using SoftwareUpdateInfo class constructor.
		/// </summary>
		public SoftwareUpdateInfo()
		{
		    // Defaults are empty strings, so an instance built this way returns "" rather than
		    // null from its getters.
		    m_sHostName = string.Empty;
		    m_sUserName = string.Empty;
		    m_sPassword = string.Empty;

			// The API access object is created only in this constructor.
			m_rfidApi4Abstract = new LlrpAPIAccess();
		}
		
		/// <summary>	
		/// Create a SoftwareUpdateInfo, specifying the connection parameters to connect to the host.
		/// </summary>	
		/// <param name="hostName">Host name of the repository for the software update.</param>	
		/// <param name="userName">Name of the user for the target host (Reader).</param>	
		/// <param name="password">Password for the target host (Input <b>null</b> for no password).</param>	
		public SoftwareUpdateInfo( string hostName, string userName, string password )
		{
		    // Arguments are stored as given, without validation; the documentation allows a null
		    // password to mean no password.
		    m_sHostName = hostName;
		    m_sUserName = userName;
		    m_sPassword = password;
		}
		
		/// <summary>	
		/// Host name of the repository for the software update.
		/// </summary>	
		public string HostName
		{
			get
			{
				return m_sHostName;
			}
			set
			{
				m_sHostName = value;
			}
		
		}

		/// <summary>	
		/// Name of the user for the target host.
		/// </summary>	
		public string UserName
		{
			get
			{
				return m_sUserName;
			}
			set
			{
				m_sUserName = value;
			}
		
		}

		/// <summary>	
		/// Password for the target host.
		/// </summary>	
		public string Password
		{
			get
			{
				return m_sPassword;
			}
			set
			{
				m_sPassword = value;
			}
		
		}			
	}
}
