/*
 * Sequential-layout struct describing singulation: session, expected tag population, tag transit
 * time in milliseconds and the state-aware singulation action.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct SINGULATION_CONTROL
    {
        public SESSION session;
        public UInt16 tagPopulation;
        public UInt16 tagTransitTimeMilliseconds;
        [MarshalAs(UnmanagedType.Struct)]
        public STATE_AWARE_SINGULATION_ACTION stateAwareSingulationAction;
        /// <summary>
        /// ByValArray with SizeConst 4 embeds four pointer-sized slots inline in the struct.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public IntPtr[] reserved;
    }
}
