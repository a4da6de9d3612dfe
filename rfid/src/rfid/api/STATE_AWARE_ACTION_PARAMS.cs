/*
 * Sequential-layout pair of a target flag and the state-aware action applied to it.
 */
using System.Runtime.InteropServices;

namespace rfid.api
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct STATE_AWARE_ACTION_PARAMS
    {
        public TARGET target;
        public STATE_AWARE_ACTION stateAwareAction;
    }
}
