using System;

namespace rfid.api
{
/// <summary>
/// Admits storing and setting up profiles of the RFID reader.
/// <para>A profile is a collection of read and write operations executed
/// automatically under certain conditions. Storing different profiles on the reader permits
/// adapting it to variable reading conditions with no extra operations from the user.</para>
/// <para>The profile is experimental, therefore, settings may vary from one reader to another.
/// Check with the tool <a href="http://www.impinj.com/software/readeroperationsdeveloperstudio.aspx">
/// Impinj Reader Operations Developer Studio</a> or <a href="http://www.impinj.com/software/llrpconfigurationstudio.aspx"> 
/// Impinj LLRP Configuration Studio</a> to find the existing profiles and their allowed values.</para>
/// </summary>
/// <example>
/// \code 
/// class MyTestClass
/// {
/// 	static void Main()
///		{	
///			// Creates the connection profile
///			ConnectionInfo connInfo = new ConnectionInfo();
///			
///			// Assigns an Ethernet connection type
///			connInfo.ConnectionType = ConnectionInfo.CONN_ETHERNET;
///			
///			// Assigns the IP address
///			connInfo.IpAddress = "192.168.0.0";
///
///			// Creates the RFID reader object
///			ReaderManagement reader = new ReaderManagement( connInfo );
///			
///			// Connects to the RFID reader
///			reader.Connect();
///
///			// Imports "profile1" from the reader into the XML file "profile1.xml" 
///			reader.Profile.ImportFromReader( "profile1","profile1.xml" );
///
///			// Imports "profile2" from the reader into the XML file "profile2.xml" 
///			reader.Profile.ImportFromReader( "profile2","profile2.xml" );
///			
///			// Gets profile list
///			int index;
///			string[] list = reader.Profile.GetList( out index );
///	
///			// Shows up the profiles in the repository
///			for ( int i = 0; i < list.Length; i++ )
///				Console.Write( list[i] + ' ' );
///			Console.Write( '\n' );
///			
///			// Assigns profile 1 as the active profile
///			reader.Profile.SetActive( "profile1" );
///			
///			// Shows up the active profile
///			list = reader.Profile.GetList( out index );
///			Console.WriteLine( "Active profile -> {0}", list[ index ] );
///   }
/// }
/// \endcode
/// </example>
	public class Profile
	{
		/// <summary>
		/// Set from outside this class; every reader call and every ThrowException call passes this
		/// handle, so it must identify an open reader connection before any method here is used.
		/// </summary>
		internal IntPtr m_hReaderManagementHandle;
		internal RfidApi4Abstract m_rfidApi4Abstract;
		
		/// <summary>
		/// Create a Profile using Profile class constructor.
		/// </summary>
		internal Profile()
		{
			// Each Profile owns its own LlrpAPIAccess; all profile operations and error lookups go
			// through this one instance.
			m_rfidApi4Abstract = new LlrpAPIAccess();		
		}	

		
		/// <summary>
		/// Exports a profile to RFID reader.
		/// </summary>
		/// <param name="profileName">Name of the profile.</param> 
		/// <param name="profilePath">Name of the XML file containing the profile.</param> 
		/// <param name="activation">If <b>true</b> the exported profile becomes the active one.</param>       
		public void ExportToReader( string profileName, string profilePath, bool activation )
		{
			// Null is tested before Length so a null name raises InvalidUsageException rather than
			// NullReferenceException. The name is checked before the path, so when both are bad
			// the caller sees the name error.
			if ( profileName == null )
		    {
		        throw new InvalidUsageException( "ExportToReader - profileName",
		                                         Resources.GetString( "ERROR_PARAMETER_NULL" ) );
		    }
		
		    // An empty string is caught here, so callers get ERROR_PARAM_LENGTH_ZERO for "", not
		    // ERROR_PARAMETER_EMPTY.
		    if ( profileName.Length == 0 )
		    {
		        throw new InvalidUsageException( "ExportToReader - profileName",
		                                         Resources.GetString( "ERROR_PARAM_LENGTH_ZERO" ) );
		    }
		
		    if ( profileName == "" )
		    {
		        throw new InvalidUsageException( "ExportToReader - profileName",
		                                         Resources.GetString( "ERROR_PARAMETER_EMPTY" ) );
		    }

		    // The path is checked only once the name has passed; the same null, then zero-length
		    // order applies.
		    if ( profilePath == null )
		    {
		        throw new InvalidUsageException( "ExportToReader - profilePath",
		                                         Resources.GetString( "ERROR_PARAMETER_NULL" ) );
		    }
		
		    if ( profilePath.Length == 0 )
		    {
		        throw new InvalidUsageException( "ExportToReader - profilePath",
		                                         Resources.GetString( "ERROR_PARAM_LENGTH_ZERO" ) );
		    }
		
		    if ( profilePath == "" )
		    {
		        throw new InvalidUsageException( "ExportToReader - profilePath",
		                                         Resources.GetString( "ERROR_PARAMETER_EMPTY" ) );
		    }
			
			// Export Profile to reader
			RFIDResults result = m_rfidApi4Abstract.ExportProfileToReader( m_hReaderManagementHandle, profileName, profilePath, activation);		
			// Any code other than RFID_API_SUCCESS becomes an exception, so this method either
			// completes or throws and never reports failure through a return value.
			if ( result != RFIDResults.RFID_API_SUCCESS )
			{
				ProcessErrorCode.ThrowException( m_hReaderManagementHandle, "ExportToReader", result, true, m_rfidApi4Abstract ); 
			}			
		}

		/// <summary>
		/// Imports a profile from RFID reader.
		/// </summary>
		/// <param name="profileName">Name of the profile.</param> 
		/// <param name="profilePath">Name of the XML file containing the profile.</param> 
		public void ImportFromReader( string profileName, string profilePath )
		{
			// Same validation order as ExportToReader: name before path, null before length, so
			// the first failing check decides the message.
			if ( profileName == null )
		    {
		        throw new InvalidUsageException( "ImportFromReader - profileName",
		                                         Resources.GetString( "ERROR_PARAMETER_NULL" ) );
		    }
		
		    if ( profileName.Length == 0 )
		    {
		        throw new InvalidUsageException( "ImportFromReader - profileName",
		                                         Resources.GetString( "ERROR_PARAM_LENGTH_ZERO" ) );
		    }
		
		    if ( profileName == "" )
		    {
		        throw new InvalidUsageException( "ImportFromReader - profileName",
		                                         Resources.GetString( "ERROR_PARAMETER_EMPTY" ) );
		    }

		    if ( profilePath == null )
		    {
		        throw new InvalidUsageException( "ImportFromReader - profilePath",
		                                         Resources.GetString( "ERROR_PARAMETER_NULL" ) );
		    }
		
		    if ( profilePath.Length == 0 )
		    {
		        throw new InvalidUsageException( "ImportFromReader - profilePath",
		                                         Resources.GetString( "ERROR_PARAM_LENGTH_ZERO" ) );
		    }
		
		    if ( profilePath == "" )
		    {
		        throw new InvalidUsageException( "ImportFromReader - profilePath",
		                                         Resources.GetString( "ERROR_PARAMETER_EMPTY" ) );
		    }
			
			// Import Profile from reader
			RFIDResults result = m_rfidApi4Abstract.ImportProfileFromReader( m_hReaderManagementHandle, profileName, profilePath );		
			// On failure nothing more is done here; whether the target file was partly written
			// depends on ImportProfileFromReader.
			if ( result != RFIDResults.RFID_API_SUCCESS )
			{
				ProcessErrorCode.ThrowException( m_hReaderManagementHandle, "ImportFromReader", result, true, m_rfidApi4Abstract ); 
			}	
		}

		/// <summary>
		/// Retrieves the list of profiles saved on the reader.
		/// </summary>
		/// <param name="activeProfileIndex">Index array of the active profile.</param>
		/// <returns>String array containing the names of the profiles.</returns>      
		public string[] GetList( out int activeProfileIndex )
		{
			// Starts as null and is filled through ref by GetProfileList; if that call succeeds
			// without assigning it, null is returned.
			string[] profilesList = null;
			// Given a value first because an out parameter must be assigned. Callers use it to
			// index the returned array, e.g. list[index], so it is meaningful only together with
			// that array.
			activeProfileIndex = 0;
			// Get profile list from reader
			RFIDResults result = m_rfidApi4Abstract.GetProfileList( m_hReaderManagementHandle, ref profilesList, ref activeProfileIndex );		
			if ( result != RFIDResults.RFID_API_SUCCESS )
			{
				// On a failed call this throws, so callers never receive the initial null list or
				// the zero index.
				ProcessErrorCode.ThrowException( m_hReaderManagementHandle, "GetList", result, true, m_rfidApi4Abstract ); 
			}	

			return profilesList;
		}
				
		/// <summary>
		/// Assigns to the reader the profile with a given name
		/// as the active profile.
		/// </summary>
		/// <param name="profileName">Name of the profile.</param> 
		public void SetActive( string profileName )
		{
			// Null is tested before Length so a null name gives InvalidUsageException; an empty
			// name stops at the length check.
			if ( profileName == null )
		    {
		        throw new InvalidUsageException( "SetActive - profileName",
		                                         Resources.GetString( "ERROR_PARAMETER_NULL" ) );
		    }
		
		    if ( profileName.Length == 0 )
		    {
		        throw new InvalidUsageException( "SetActive - profileName",
		                                         Resources.GetString( "ERROR_PARAM_LENGTH_ZERO" ) );
		    }
		
		    if ( profileName == "" )
		    {
		        throw new InvalidUsageException( "SetActive - profileName",
		                                         Resources.GetString( "ERROR_PARAMETER_EMPTY" ) );
		    }
			
			// Assign a Profile as active
			RFIDResults result = m_rfidApi4Abstract.SetActiveProfile( m_hReaderManagementHandle, profileName );		
			// Success means the reader accepted the name; the array from GetList is not consulted
			// here first.
			if ( result != RFIDResults.RFID_API_SUCCESS )
			{
				ProcessErrorCode.ThrowException( m_hReaderManagementHandle, "SetActive", result, true, m_rfidApi4Abstract ); 
			}	
		}
		/// <summary>
		/// Deletes a profile that is stored on the reader.
		/// </summary>
		/// <param name="profileName">Name of the profile to be deleted.</param> 
		public void Delete( string profileName )
		{
			// Same checks as SetActive, in the same order, before anything is sent to the reader.
			if ( profileName == null )
		    {
		        throw new InvalidUsageException( "Delete - profileName",
		                                         Resources.GetString( "ERROR_PARAMETER_NULL" ) );
		    }
		
		    if ( profileName.Length == 0 )
		    {
		        throw new InvalidUsageException( "Delete - profileName",
		                                         Resources.GetString( "ERROR_PARAM_LENGTH_ZERO" ) );
		    }
		
		    if ( profileName == "" )
		    {
		        throw new InvalidUsageException( "Delete - profileName",
		                                         Resources.GetString( "ERROR_PARAMETER_EMPTY" ) );
		    }
			
			// Deletes a profile in the repository
			RFIDResults result = m_rfidApi4Abstract.DeleteProfile( m_hReaderManagementHandle, profileName );		
			if ( result != RFIDResults.RFID_API_SUCCESS )
			{
				ProcessErrorCode.ThrowException( m_hReaderManagementHandle, "Delete", result, true, m_rfidApi4Abstract ); 
			}				
		}
	}
}
