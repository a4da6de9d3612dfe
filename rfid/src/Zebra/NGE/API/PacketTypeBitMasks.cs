namespace Zebra.NGE.API
{
    /// <summary>
	/// This class is used to enable or disable for inventory operations for the desire set of tags
	/// </summary>
    public class PacketTypeBitMasks
    {
		/// <summary>
		/// This variable enables or disable the type of tags for inventory operations
		/// </summary>
		public uint bitmask = 0;
    }
}
