using System;

namespace rfid.api
{
  public partial class Actions {
    /// <summary>
    /// The buffers belong to RFIDReader, which frees them; only the references are dropped here.
    /// </summary>
    internal void Dispose() {
      m_pTagDataStruct = IntPtr.Zero;
      m_pRFSurveyDataStruct = IntPtr.Zero;
    }
  }
}
