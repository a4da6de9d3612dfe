using System;
using System.Resources;

namespace rfid.api
{
	/// <summary>
	/// Looks up localized message strings, such as the exception texts used by ReaderRegion.
	/// </summary>
	internal class Resources
	{
		// Initializing the resource manager
		private static ResourceManager m_rmNameValues = new ResourceManager("rfid.api.Resource",
															typeof(Resources).Assembly);

		// Summary:
		//		This function returns the error description string referenced
		//		by the given name
		// Input:
		// 		Full name for the string.
		// Return:
		//		String corresponding to the given full name.
		
		public static String GetString(String name)
		{
			// Returns null when the name has no entry in the resources.
			return m_rmNameValues.GetString(name);
		
		}
	}
}
