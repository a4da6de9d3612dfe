namespace Zebra.NGE.API
{
    /// <summary>
	/// This method is used to lock an Impinj tag  
    /// </summary>
    public class Lock
    {
		///<summary>
		///This variable indicates the maskAction to lock or relock
		///</summary>
        public uint maskAction = 0;
    }
}
