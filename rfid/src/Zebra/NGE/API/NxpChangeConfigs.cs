namespace Zebra.NGE.API
{
    /// <summary>
    /// This method is used to set NXP configuration bits
    /// </summary>
    public class NxpChangeConfigs
    {
		/// <summary>
		/// This variable is used to store the configuration bits value to be set
		/// </summary>
		public ushort configBits = 0;
    }
}
