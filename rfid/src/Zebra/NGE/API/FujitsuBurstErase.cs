namespace Zebra.NGE.API
{
	///<summary>
	///This class is used with Burst Erase Operation
	///</summary>
    public class FujitsuBurstErase
    {
		///<summary>
		///This variable indicates the memory bank to erase
		///</summary>
        public byte  membank   = 0;

		///<summary>
		///This variable indicates the tag memory location to start erase
		///</summary>
        public ushort  wordPtr   = 0;

		///<summary>
		///This variable indicates the number of words to erase
		///</summary>
        public byte  wordCount = 0;
    }
}
