namespace Zebra.NGE.API
{
    /// <summary>
    /// This method is used to store the result of mux test
	/// </summary>
    public class MuxTest
    {
		/// <summary>
		/// This variable is used to store the pass fail result
		/// </summary>
        public byte  passfail = 0;
    }
}
