namespace Zebra.NGE.API
{
    /// <summary>
	///This method is used to perform various lock operations on Fujitsu tags
    /// </summary>
    public class FujitsuChgBlockLock
    {
		///<summary>
		///This variable indicates the lock options as given by the LockOptions enum
		///</summary>
        public byte blkGrpPtr = 0;

		///<summary>
		///This variable indicates the payload value for the lock operation. The interpration of the field depends on the lock action and the lock-bit payload in maskAction field
		///</summary>
        public uint payload = 0;

		///<summary>
		///This variable indicates the current access password
		///</summary>
        public uint password = 0;
    }
}
