namespace rfid.api
{
    /// <summary>
    /// Backend for network readers. It would wrap a native reader library that is not part of
    /// this project, and no start of the sample reaches it: the library only constructs it (for
    /// ReaderManagement, ReaderRegion, Profile, Zones and SoftwareUpdateInfo, on the serial path
    /// too), so it touches nothing when built and overrides nothing. Every call answers
    /// RfidApi4Abstract.Unsupported.
    /// </summary>
    internal class LlrpAPIAccess : RfidApi4Abstract
    {
        internal LlrpAPIAccess()
        {
        }
    }
}
