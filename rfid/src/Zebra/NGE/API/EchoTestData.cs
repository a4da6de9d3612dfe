using System;
using System.Linq;

namespace Zebra.NGE.API
{
    /// <summary>
    /// This method is used to store radio module echo test parameters retrieved from the reader
    /// </summary>
    public class EchoTestData
    {
		/// <summary>
		/// This variable indicates the success or failure of the test
		/// </summary>
		public Char  Passfail;

		/// <summary>
		/// This variable indicates the Max Echo from DTC VSWR Gain control setting.
		/// </summary>
		public UInt16 DtcSettingMaxEcho = 0;

		/// <summary>
		/// This variable indicates the Min Echo from DTC VSWR Gain control setting.
		/// </summary>
		public UInt16 DtcSettingMinEcho = 0x0;

		/// <summary>
		/// This variable indicates the Highest Allowed Echoless Threshold.
		/// </summary>
		public UInt16 HighestAllowed_EcholessThresh = 0;

		/// <summary>
		/// This variable indicates the Highest Allowed Minium Echo Threshold.
		/// </summary>
		public UInt16 HighestAllowed_MinEchoThresh = 0;

		/// <summary>
		/// This variable indicates the Lowest Allowed Delta Echo Threshold.
		/// </summary>
		public UInt16 LowestAllowed_DeltaEchoThresh= 0;

		/// <summary>
		/// This variable indicates the ECHOLESS case reverse power measurements in Tenths of a dB
		/// </summary>
		public short  EcholessRevPwrTenths = 0;

		/// <summary>
		/// This variable indicates the MIN_ECHO case reverse power measurements in Tenths of a dB
		/// </summary>
		public short  MinEchoRevPwrTenths  = 0;

		/// <summary>
		/// This variable indicates the MAX_ECHO case reverse power measurements in Tenths of a dB
		/// </summary>
		public short  MaxEchoRevPwrTenths  = 0;
    }
}
