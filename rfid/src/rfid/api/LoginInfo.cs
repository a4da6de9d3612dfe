namespace rfid.api
{
    /// <summary>
    /// Login details for ReaderManagement.Login: host, user and password for network readers,
    /// comport and baud rate for serial readers.
    /// </summary>
    public class LoginInfo
    {
        public LoginInfo()
        {
        }

        public LoginInfo(string comport, int baudrate)
        {
            Comport = comport;
            Baudrate = (SUPPORTED_BAUDRATE)baudrate;
        }

        public LoginInfo(string hostName, string userName, string password, SECURE_MODE secureMode)
        {
            HostName = hostName;
            UserName = userName;
            Password = password;
            SecureMode = secureMode;
        }

        public string HostName { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public SECURE_MODE SecureMode { get; set; }

        public bool ForceLogin { get; set; }

        public string Comport { get; set; }

        public SUPPORTED_BAUDRATE Baudrate { get; set; }
    }
}
