using System;

namespace rfid.api
{
    public partial class RFIDReader
    {
        /// <summary>
        /// Stops the event notifications and frees the tag and RF survey buffers; the backend is
        /// kept, since Disconnect still calls it. Disconnect and the finalizer pass false, so a
        /// reader reconnected later keeps its finalizer; Dispose passes true.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (m_bDisposed)
            {
                return;
            }
            m_bDisposed = true;
            if (m_Events != null)
            {
                m_Events.Dispose();
            }
            if (m_rfidApi4Abstract != null)
            {
                if (m_pTagDataStruct != IntPtr.Zero)
                {
                    m_rfidApi4Abstract.DeallocateTag(m_hReaderHandle, m_pTagDataStruct);
                    m_pTagDataStruct = IntPtr.Zero;
                }
                if (m_pRFSurveyDataStruct != IntPtr.Zero)
                {
                    m_rfidApi4Abstract.DeallocateRFSurvey(m_hReaderHandle, m_pRFSurveyDataStruct);
                    m_pRFSurveyDataStruct = IntPtr.Zero;
                }
            }
            if (disposing)
            {
                GC.SuppressFinalize(this);
            }
        }
    }
}
