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
        /// Starts the update on the backend; UpdateStatus follows its progress.
        /// </summary>
        public void Update(SoftwareUpdateInfo softwareUpdateInfo)
        {
            RFIDResults result = m_rfidApi4Abstract.UpdateSoftware(m_hReaderManagementHandle, softwareUpdateInfo);
            if (RFIDResults.RFID_API_SUCCESS != result)
            {
                ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "Update", result, true, m_rfidApi4Abstract);
            }
        }

        /// <summary>
        /// Progress of the update started by Update.
        /// </summary>
        public UpdateStatus UpdateStatus
        {
            get
            {
                UpdateStatus updateStatus = new UpdateStatus();
                RFIDResults result = m_rfidApi4Abstract.GetUpdateStatus(m_hReaderManagementHandle, ref updateStatus);
                if (RFIDResults.RFID_API_SUCCESS != result)
                {
                    ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "UpdateStatus", result, true, m_rfidApi4Abstract);
                }
                return updateStatus;
            }
        }
    }
}
