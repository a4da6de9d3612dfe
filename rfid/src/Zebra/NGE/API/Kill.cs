namespace Zebra.NGE.API
{
    /// <summary>
	/// This method is used to kill an Impinj tag  
    /// </summary>
    public class Kill
    {
		///<summary>
		///This variable indicates the kill access password
		///</summary>
        public uint   password = 0;

		///<summary>
		///This variable indicates the recommission
		///</summary>		
        public byte recom = 0;
    }
}
