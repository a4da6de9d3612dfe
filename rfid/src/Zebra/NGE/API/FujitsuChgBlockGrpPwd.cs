namespace Zebra.NGE.API
{
    /// <summary>
	///This method is used to change block group passwords on Fujitsu tags
    /// </summary>
    public class FujitsuChgBlockGrpPwd
    {
		///<summary>
		///This variable indicates the block to change. 
		/// Each block consists of 16 words. blkGrpPtr of zero specifies block zero starting at word 0. 
		/// Note that when changing the lock bits of block zero, the lock operation fails; use FujitsuLock command for this purpose. 
		///</summary>
        public byte blkGrpPtr = 0;

		///<summary>
		///This variable indicates the new password for the block
		///</summary>
        public uint data = 0;

		///<summary>
		///This variable indicates the current kill password
		///</summary>
        public uint password = 0;
    }
}
