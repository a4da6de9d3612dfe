using System;

namespace rfid.api
{
    /// <summary>
    /// ReaderManagement part that sends a software update to the reader and reports its progress.
    /// Login gives it the management handle and the backend.
    /// </summary>
    public class SoftwareUpdate
    {
        internal IntPtr m_hReaderManagementHandle;
        internal RfidApi4Abstract m_rfidApi4Abstract;

        /// <summary>
        /// No backend member carries a software update yet, so the update answers unsupported.
        /// </summary>
        public void Update(SoftwareUpdateInfo softwareUpdateInfo)
        {
            ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "Update", RFIDResults.RFID_API_UNSUPPORTED, false, m_rfidApi4Abstract);
        }

        /// <summary>
        /// Progress of the update started by Update; unsupported like Update.
        /// </summary>
        public UpdateStatus UpdateStatus
        {
            get
            {
                ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "UpdateStatus", RFIDResults.RFID_API_UNSUPPORTED, false, m_rfidApi4Abstract);
                return null;
            }
        }
    }
}
