/*
 * Pairs a zone number and name, read through getters and set only inside the assembly.
 */
namespace rfid.api
{
//PUBLIC_GROUPS:Access Operation Status
	public class TagZoneInfo
	{
		internal ushort m_ZoneID;
		internal string m_ZoneName;

		public TagZoneInfo()
		{
			m_ZoneID = 0;
			// The name starts empty, not null, until set.
			m_ZoneName = "";
		}

		//PUBLIC_OPERATION_NAME:ZoneID
		//PUBLIC_GROUPS:TagZoneInfo
		public ushort ZoneID => m_ZoneID;
		//PUBLIC_OPERATION_NAME:ZoneName
		//PUBLIC_GROUPS:TagZoneInfo
		public string ZoneName => m_ZoneName;
	}
}
