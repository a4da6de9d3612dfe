/*
 * Packs a DateTime into eight 16-bit fields, laid out in fixed order for marshaling to native
 * code. The constructor copies each component with no offset, so month runs 1–12 and day 1–31, as
 * DateTime gives them.
 */
using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
    #region Struct Declaration
    /*
	 * NOTES
	 *	This structure is layed out this way so it can be cast to a Windows SYSTEMTIME structure.
	 */
    [StructLayout(LayoutKind.Sequential)]
    internal struct SYSTEMTIME
    {
        /// <summary>
        /// Each field marshals as an unsigned 16-bit value; every DateTime component, including
        /// years up to 9999, is non-negative and fits in a short.
        /// </summary>
        [MarshalAs(UnmanagedType.U2)]
        public short Year;
        [MarshalAs(UnmanagedType.U2)]
        public short Month;
        [MarshalAs(UnmanagedType.U2)]
        public short DayOfWeek;
        [MarshalAs(UnmanagedType.U2)]
        public short Day;
        [MarshalAs(UnmanagedType.U2)]
        public short Hour;
        [MarshalAs(UnmanagedType.U2)]
        public short Minute;
        [MarshalAs(UnmanagedType.U2)]
        public short Second;
        [MarshalAs(UnmanagedType.U2)]
        public short Milliseconds;
        public SYSTEMTIME(DateTime dt)
        {
            Year = (short)dt.Year;
            Month = (short)dt.Month;
            // The enum's integer value is stored, so Sunday becomes 0 and Saturday becomes 6.
            DayOfWeek = (short)dt.DayOfWeek;
            Day = (short)dt.Day;
            Hour = (short)dt.Hour;
            Minute = (short)dt.Minute;
            Second = (short)dt.Second;
            // Millisecond ranges from 0 to 999, so the cast never truncates.
            Milliseconds = (short)dt.Millisecond;
        }
    }
    #endregion
}
