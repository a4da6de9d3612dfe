/*
 * Records first and last seen stamps in two forms: unsigned uptime counts and DateTime values.
 * SeenTime creates one UpTime and one UTCTime on construction and exposes them read-only, so
 * neither is null; their stamp fields are set only inside the assembly.
 */
using System;

namespace rfid.api
{
//PUBLIC_GROUPS:Seen Time
	public class SeenTime
	{
		private UpTime m_UpTime;
		private UTCTime m_UTCTime;

		internal SeenTime()
		{
			m_UpTime = new UpTime();
			m_UTCTime = new UTCTime();
		}
		//PUBLIC_OPERATION_NAME:UpTime
		//PUBLIC_GROUPS:SeenTime
		public UpTime UpTime => m_UpTime;
		//PUBLIC_OPERATION_NAME:UTCTime
		//PUBLIC_GROUPS:SeenTime
		public UTCTime UTCTime => m_UTCTime;
	}

//PUBLIC_GROUPS:Seen Time
	public class UpTime
	{
		internal ulong m_FirstSeenTimeStamp;
		internal ulong m_LastSeenTimeStamp;

		/// <summary>
		/// Empty constructor: both ulong stamps keep their default of zero.
		/// </summary>
		internal UpTime()
		{
		}

		//PUBLIC_OPERATION_NAME:FirstSeenTimeStamp
		//PUBLIC_GROUPS:UpTime
		public ulong FirstSeenTimeStamp => m_FirstSeenTimeStamp;
		//PUBLIC_OPERATION_NAME:LastSeenTimeStamp
		//PUBLIC_GROUPS:UpTime
		public ulong LastSeenTimeStamp => m_LastSeenTimeStamp;
	}

//PUBLIC_GROUPS:Seen Time
	public class UTCTime
	{
		internal DateTime m_FirstSeenTimeStamp;
		internal DateTime m_LastSeenTimeStamp;

		internal UTCTime()
		{
			// default(DateTime) equals DateTime.MinValue, so an unset stamp reads as that value,
			// never null.
			m_FirstSeenTimeStamp = default(DateTime);
			m_LastSeenTimeStamp = default(DateTime);
		}

		//PUBLIC_OPERATION_NAME:FirstSeenTimeStamp
		//PUBLIC_GROUPS:UTCTime
		public DateTime FirstSeenTimeStamp => m_FirstSeenTimeStamp;
		//PUBLIC_OPERATION_NAME:LastSeenTimeStamp
		//PUBLIC_GROUPS:UTCTime
		public DateTime LastSeenTimeStamp => m_LastSeenTimeStamp;
	} // end of UTCTime class definition
}
