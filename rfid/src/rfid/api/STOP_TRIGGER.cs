/*
 * Sequential-layout stop trigger pairing a STOP_TRIGGER_TYPE with its STOP_TRIGGER_VALUE, embedded
 * inline.
 */
using System.Runtime.InteropServices;

namespace rfid.api
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct STOP_TRIGGER
    {
        public STOP_TRIGGER_TYPE type;
        [MarshalAs(UnmanagedType.Struct)]
        public STOP_TRIGGER_VALUE value;
    }
}
