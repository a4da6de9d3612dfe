/*
 * Progress report: percentage done and up to 259 characters of status text, stored inline.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
    /// <summary>
    /// CharSet.Auto marshals updateInfo as Unicode on Windows, two bytes per character.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal struct UPDATE_STATUS // Size: 540 bytes
    {
        public UInt32 percentage; // 4 bytes
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public String updateInfo; // 260 * 2 = 520 bytes
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public IntPtr[] reserved; // 16 bytes

    }
}
