using System;

namespace Zebra.NGE.API
{
    /// <summary>
	/// this class is used to hold the GPIO information
    /// </summary>
   public class GPIOInfo
    {
	   /// <summary>
		///This variable indicates the number of gpio port.
		/// </summary>
		public byte gpioNum
        {
            // The port number is kept in a byte, so values run from 0 to 255.
            get;
            set;
        }

		/// <summary>
		///This variable indicates the value of GPIO port
		/// </summary>
		public byte value
        {
            get;
            set;
        }

		/// <summary>
		///This variable indicates the time of reader when the port state is changed, is the number of milliseconds since the reader was powered cycled
		/// </summary>
		public DateTime timeStamp
        {
            get;
            set;
        }
    }
}
