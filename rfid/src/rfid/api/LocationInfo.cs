/*
 * Holds one signed relative distance, zero unless set within the assembly, exposed read-only to
 * callers.
 */
namespace rfid.api
{
//PUBLIC_GROUPS:Location Info
	public class LocationInfo
	{
		internal short m_RelativeDistance;

		internal LocationInfo()
		{
			m_RelativeDistance = 0;
		}

		public short RelativeDistance =>
		        //PUBLIC_OPERATION_NAME:RelativeDistance
		        //PUBLIC_GROUPS:LocationInfo

		        m_RelativeDistance;
	}
}
