namespace Zebra.NGE.API
{
    /// <summary>
    /// This Method is used to disable resetting read protection on NXP tags
    /// </summary>
    public class NxpResetReadProtect
    {
		/// <summary>
		/// This variable is used to store the access control password
		/// </summary>
		public uint   password = 0;
    }
}
