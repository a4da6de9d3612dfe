namespace Zebra.NGE.API
{
    /// <summary>
    /// This method is used to set NXP Easalarm configuration bits
    /// </summary>
    public class NxpChangeEAs
    {
		/// <summary>
		/// This variable is used to store the value to set or reset the EAS Alarm in NXP tags
		/// </summary>
        public byte setReset = 0;
    }
}
