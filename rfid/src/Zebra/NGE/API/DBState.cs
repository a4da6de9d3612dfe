namespace Zebra.NGE.API
{
    /// <summary>
    /// This method is used to store the entries used and remaining of the Absent and Disappeared Tables
    /// </summary>
    public class DBState
    {
		/// <summary>
		/// This variable is used to store the entries used of the table i.e. Absent and Disappeared
		/// </summary>
		public uint EntriesUsed = 0;

		/// <summary>
		/// This variable is used to store the entries remaining of the table i.e. Absent and Disappeared
		/// </summary>
        public uint EntriesRemaining = 0;
    }
}
