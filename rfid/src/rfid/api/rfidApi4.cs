using System;

namespace rfid.api
{
    /// <summary>
    /// Static form of RfidApi4Abstract.rfidUtils_CloseHandle, for the CAPIEvents finalizer.
    /// </summary>
    internal static class rfidApi4
    {
        /// <summary>
        /// The event handles the backends hand out hold no native resource, so nothing is closed.
        /// </summary>
        internal static void rfidUtils_CloseHandle(IntPtr handle)
        {
        }
    }
}
