using System;

namespace rfid.api
{
    /// <summary>
    /// ReaderManagement part; Login gives it the management handle and the backend.
    /// </summary>
    public class ReadPoint
    {
        internal IntPtr m_hReaderManagementHandle;
        internal RfidApi4Abstract m_rfidApi4Abstract;
    }
}
