using System;
using System.Reflection;
using System.Diagnostics;

namespace rfid.api
{
	#region VersionInfo class 
    public class VersionInfo
    {
        #region Variables Declaration
        internal IntPtr m_hReaderHandle;

        string m_sVersion;

        internal RfidApi4Abstract m_rfidApi4Abstract;
        #endregion

        #region Constructor & Destructor
        internal VersionInfo()
        {
            m_sVersion = string.Empty;
        }

        internal void Dispose()
        {
        }
        #endregion constructor & destructor
        #region Interface implementation

        /// <summary>
        /// Builds the string on first read and then caches it; an empty string means not built yet.
        /// </summary>
        public string Version
        {
            get
            {
                // Cache the version string once it has been built.
                if (string.Empty == m_sVersion)
                {
					VERSION_INFO version = new VERSION_INFO();
					// A failing result throws, so the cache stays empty and the next read tries
					// again.
					RFIDResults result = m_rfidApi4Abstract.GetDllVersionInfo(ref version);
                    if (RFIDResults.RFID_API_SUCCESS != result)
                    {
                        ProcessErrorCode.ThrowException(m_hReaderHandle, "Version", result, false, m_rfidApi4Abstract);
                    }

					m_sVersion = version.dllVersion;

                    // The value just read is kept, followed by the ".NET DLL: " part and the file
                    // version of this assembly.
                    m_sVersion = m_sVersion + " ";

                    // read .Net version
                    string sVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
                    // Build version information with the .NET DLL version.
                    m_sVersion = m_sVersion + ".NET DLL: " + sVersion;
                }

                return m_sVersion;
            }
        }
        #endregion interface implementation
    }
	#endregion END VersionInfo class 
}
