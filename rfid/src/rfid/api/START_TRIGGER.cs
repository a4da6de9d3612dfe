/*
 * Sequential-layout start trigger pairing a trigger type with its START_TRIGGER_VALUE, embedded
 * inline.
 */
using System.Runtime.InteropServices;

namespace rfid.api
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct START_TRIGGER
    {
        public START_TRIGGER_TYPE type;
        [MarshalAs(UnmanagedType.Struct)]
        public START_TRIGGER_VALUE value;
    }
}
