/*
 * Carries RSSI readings, frequency, bandwidth and a seen-time record; numeric fields are writable
 * only inside the assembly and read through getters.
 */
namespace rfid.api
{
	public class RFSurveyData
	{
		internal short m_averagePeakRSSI;
		internal short m_PeakRSSI;
		internal uint m_Frequency;
		internal uint m_bandWidth;

		//PUBLIC_VAR:SeenTime
		//PUBLIC_GROUPS:Privates
		public SeenTime SeenTime = null;


		public RFSurveyData()
		{
			// Gives each new instance its own SeenTime; the numeric fields keep their zero
			// defaults.
			SeenTime = new SeenTime();
		}

		public short AveragePeakRSSI =>
		        //PUBLIC_OPERATION_NAME:AveragePeakRSSI
		        //PUBLIC_GROUPS:Privates

		        m_averagePeakRSSI;
		public short PeakRSSI =>
		        //PUBLIC_OPERATION_NAME:PeakRSSI
		        //PUBLIC_GROUPS:Privates

		        m_PeakRSSI;
		public uint Frequency =>
		        //PUBLIC_OPERATION_NAME:Frequency
		        //PUBLIC_GROUPS:Privates

		        m_Frequency;
		public uint BandWidth =>
		        //PUBLIC_OPERATION_NAME:BandWidth
		        //PUBLIC_GROUPS:Privates

		        m_bandWidth;
	}
}
