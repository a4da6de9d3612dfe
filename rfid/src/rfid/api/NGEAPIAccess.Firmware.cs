using System;
using System.Threading;
using Zebra.NGE.API;

namespace rfid.api
{
    /// <summary>
    /// Firmware update: the records of the firmware file go to the module on a worker thread, and
    /// the module's progress, messages and result are kept for GetUpdateStatus.
    /// </summary>
    internal partial class NGEAPIAccess
    {
        private readonly object m_UpdateLock = new object();
        private uint m_nUpdatePercentage;
        private string m_sUpdateInfo;
        private bool m_bUpdateEnded;
        private byte m_nUpdateResult;

        /// <summary>
        /// The firmware file is the HostName of the update info. The load runs synchronously in
        /// the module, so it is started on a worker thread and this call returns at once.
        /// </summary>
        internal override RFIDResults UpdateSoftware(IntPtr hReaderManagementHandle, SoftwareUpdateInfo softwareUpdateInfo)
        {
            NGEApi module = Module;
            if (module == null)
            {
                return Fail(new InvalidOperationException("Not connected to " + m_sComport));
            }
            string filename = softwareUpdateInfo.HostName;
            lock (m_UpdateLock)
            {
                m_nUpdatePercentage = 0;
                m_sUpdateInfo = "Loading " + filename;
                m_bUpdateEnded = false;
                m_nUpdateResult = 0;
            }
            module.Commands.UpdateProgressNotify += OnUpdateProgress;
            module.Commands.UpdateMessagesNotify += OnUpdateMessage;
            module.Commands.UpdateStatusNotify += OnUpdateStatus;
            module.IsFirmwareUpdateInProgress = true;
            Thread worker = new Thread(() =>
            {
                try
                {
                    module.Commands.NGE_fwUpdateDatFile(filename);
                }
                catch (Exception ex)
                {
                    OnUpdateMessage(null, ex.Message);
                    OnUpdateStatus(null, byte.MaxValue);
                }
                finally
                {
                    module.IsFirmwareUpdateInProgress = false;
                    module.Commands.UpdateProgressNotify -= OnUpdateProgress;
                    module.Commands.UpdateMessagesNotify -= OnUpdateMessage;
                    module.Commands.UpdateStatusNotify -= OnUpdateStatus;
                }
            });
            worker.IsBackground = true;
            worker.Start();
            return RFIDResults.RFID_API_SUCCESS;
        }

        /// <summary>
        /// Progress and last message of the update. 100 is reported only once the module's result
        /// says the load succeeded; a failed load answers OPERATION_WAS_ALREADY_CANCELLED, which
        /// ends a caller's polling.
        /// </summary>
        internal override RFIDResults GetUpdateStatus(IntPtr hReaderManagementHandle, ref UpdateStatus updateStatus)
        {
            lock (m_UpdateLock)
            {
                if (m_bUpdateEnded && m_nUpdateResult != 0)
                {
                    Fail(new InvalidOperationException("Firmware update failed, status " + m_nUpdateResult + ": " + m_sUpdateInfo));
                    m_LastErrorInfo.rfidStatusCode = RFIDResults.OPERATION_WAS_ALREADY_CANCELLED;
                    m_LastErrorInfo.statusDesc = RFIDResults.OPERATION_WAS_ALREADY_CANCELLED.ToString();
                    return RFIDResults.OPERATION_WAS_ALREADY_CANCELLED;
                }
                updateStatus.Percentage = m_nUpdatePercentage;
                updateStatus.UpdateInfo = m_sUpdateInfo;
            }
            return RFIDResults.RFID_API_SUCCESS;
        }

        private void OnUpdateProgress(object sender, double percentage)
        {
            lock (m_UpdateLock)
            {
                m_nUpdatePercentage = Math.Min((uint)percentage, 99u);
            }
        }

        private void OnUpdateMessage(object sender, string message)
        {
            lock (m_UpdateLock)
            {
                m_sUpdateInfo = message;
            }
        }

        private void OnUpdateStatus(object sender, byte result)
        {
            lock (m_UpdateLock)
            {
                m_bUpdateEnded = true;
                m_nUpdateResult = result;
                if (result == 0)
                {
                    m_nUpdatePercentage = 100;
                }
            }
        }
    }
}
