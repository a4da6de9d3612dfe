namespace Zebra.NGE.API
{
    /// <summary>
    /// This method is used to optimize the tag detection when tags are close to the antenna
    /// </summary>
    public class DynamicPwrOPT
    {
		/// <summary>
		/// This variable is used to determine if Dynamic Power Optimization is to be enabled/disabled
		/// </summary>
		public byte enable=0;

		/// <summary>
		/// This variable is used to determine the session value of DPO. The inventory session should be between 0-3
		/// </summary>
		public byte session=0;

		/// <summary>
		/// This variable is used to determine the value of Tx power when DPO is enabled. The tx power can be specified in the following scales :
		/// 0 - 4000 - 10ths of watts
		/// 4001 - 65535 - exact value in centiwatts
		/// </summary>
        public ushort txPwr = 0;
    }
}
