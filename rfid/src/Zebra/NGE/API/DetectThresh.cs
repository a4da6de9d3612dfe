namespace Zebra.NGE.API
{
    /// <summary>
    /// This method is used to set or get the thresh for noise, maximum signal and 
    /// minimum signal 
    /// </summary>
    public class DetectThresh
    {
		/// <summary>
		/// This variable indicates whether the dwell threshold should be automatically 
		/// adjusted as the reader operates depending on ambient RF conditions
		/// </summary>
		public byte noAutoChange =0;

		/// <summary>
		/// This variable indicates the detection threshold on the reader
		/// </summary>
		public byte scaleFactor =0;

		/// <summary>
		/// This variable indicates the scaling factor of the RF threshold on the reader
		/// </summary>
		public byte scaleRShift =0;
    }
}
