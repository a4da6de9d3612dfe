using System.Collections.Generic;

namespace Zebra.NGE.API
{
    /// <summary>
	/// This method is used to write multiple words to the tag
    /// </summary>
    public class MultiWordWrite
    {
		/// <summary>
		/// This variable is used to determine the memory bank of the tag to be written
		/// </summary>
		public byte membank = 0;

		/// <summary>
		/// This variable is used to determine the memory location of the tag to be written
		/// </summary>
		public ushort wordPointer = 0;

		/// <summary>
		/// This variable is used to determine the number of words to be written
		/// </summary>
		public byte wordCount = 0;

		/// <summary>
		/// This variable is used to store the data to be written
		/// </summary>
        public List<ushort> data = new List<ushort>();
    }
}
