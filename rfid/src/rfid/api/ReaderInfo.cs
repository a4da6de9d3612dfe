namespace rfid.api
{
	/// <summary>	
	/// Contains the reader information.
	/// </summary>
	public class ReaderInfo
	{
		internal string m_sName;
		internal string m_sDescription;
		internal string m_sLocation;
		internal string m_sContact;

		/// <summary>
		/// Internal, so only this library creates blank instances; each field starts as "" rather
		/// than null.
		/// </summary>
		internal ReaderInfo()
		{
			m_sName = string.Empty;
			m_sDescription = string.Empty;
			m_sLocation = string.Empty;
			m_sContact = string.Empty;
		}
		
		/// <summary>	
		/// ReaderInfo with name, description, location, and contact.
		/// </summary>
		/// <param name="name">Reader Name.</param>
		/// <param name="description">Reader Description.</param>
		/// <param name="location">Location of the reader.</param>
		/// <param name="contact">How to contact the network administrator.</param>
		public ReaderInfo( string name, string description, string location, string contact )
		{
			// Stored as given: null or over-long values are accepted here.
			m_sName = name;
			m_sDescription = description;
			m_sLocation = location;
			m_sContact = contact;
		}
		
		/// <summary>	
		/// Name of the RFID reader. Allows 50 characters.
		/// </summary>
		public string Name
		{
			get { return m_sName; }

			set
			{
				// The 50-character limit in the summary is not enforced by this setter.
				m_sName = value;
			}
		}

		/// <summary>	
		/// Description of the RFID reader. Allows 500 characters.
		/// </summary>
		public string Description
		{
			get 
			{ 
				return m_sDescription; 
			}

			set
			{
				// The 500-character limit is not checked here either.
				m_sDescription = value;
			}
		}

		/// <summary>	
		/// Reader location with long and lat information. Allows 50 characters.
		/// </summary>
		public string Location
		{
			get 
			{ 
				return m_sLocation; 
			}

			set
			{
				m_sLocation = value;
			}
		}

		/// <summary>	
		/// Contact details as how to contact your technical staff/IT. Allows 50 characters.
		/// </summary>
		public string Contact
		{
			get 
			{ 
				return m_sContact; 
			}

			set
			{
				m_sContact = value; 
			}
		}
	}
}
