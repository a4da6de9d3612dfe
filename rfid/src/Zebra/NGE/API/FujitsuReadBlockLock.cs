namespace Zebra.NGE.API
{
    /// <summary>
	///This method is used to read the Fujitsu lock bits for 16-word memory blocks
    /// </summary>
    public class FujitsuReadBlockLock
    {
		///<summary>
		///This variable indicates the block group for the lock operation
		///</summary>
        public byte blkGrpPtr = 0;
    }
}
