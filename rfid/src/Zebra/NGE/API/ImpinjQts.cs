namespace Zebra.NGE.API
{
    /// <summary>
    /// This method is used to set QT (Quiet Tag) feature of Impinj tag platforms
    /// </summary>
    public class ImpinjQts
    {
		/// <summary>
		/// This variable is used to determine whether to get or set to Quiet Tag feature
		/// </summary>
		public byte readWrite =0;

		/// <summary>
		/// This variable is used to determine persistence of Quiet Tag feature
		/// </summary>
		public byte persistence =0;

		/// <summary>
		/// This variable is used to select short and/or long range Quiet Tag settings
		/// </summary>
		public ushort qtControl =0;
    }
}
