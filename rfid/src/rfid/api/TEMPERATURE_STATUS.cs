/*
 * Two floats holding the PA and ambient temperatures, in that order.
 */
using System.Runtime.InteropServices;

namespace rfid.api
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct TEMPERATURE_STATUS
    {
        public float paTemp;
        public float ambientTemp;
    }
}
