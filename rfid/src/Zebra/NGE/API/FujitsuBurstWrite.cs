using System.Collections.Generic;

namespace Zebra.NGE.API
{
	///<summary>
	///The class is used with Burst Write Operation
	///</summary>
    public class FujitsuBurstWrite
    {
		///<summary>
		///This variable indicates the memory bank to write
		///</summary>
        public byte membank;
		///<summary>
		///This variable indicates the tag memory location to write
		///</summary>
        public ushort wordPtr;
		///<summary>
		///This variable indicates the number of words to write
		///</summary>
        public byte wordCount;
		///<summary>
		///This variable indicates the data buffer
		///</summary>
        public List<ushort> data = new List<ushort>();
    }
}
