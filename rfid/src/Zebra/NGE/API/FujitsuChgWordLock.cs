namespace Zebra.NGE.API
{
    /// <summary>
	///This method is used to perform lock operations on individual memory locations of the specified tag
    /// </summary>
    public class FujitsuChgWordLock
    {
		///<summary>
		///This variable indicates the memory bank for the lock operation
		///</summary>
        public byte membank = 0;

		///<summary>
		///This variable indicates the specific memory location in the memory bank for the lock operation
		///</summary>
        public ushort wordPtr = 0;

		///<summary>
		///This variable indicates the lock payload value for the given bank and word pointer location
		///</summary>
        public byte payload = 0;

		///<summary>
		///This variable indicates the access password for the specified tag
		///</summary>
        public uint password = 0;
    }
}
