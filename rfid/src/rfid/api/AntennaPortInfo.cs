/*
 * Holds a transmit and receive port pair, writable only inside the assembly and read elsewhere
 * through getters.
 */
namespace rfid.api
{
//PUBLIC_GROUPS:Access Operation Status
	public class AntennaPortInfo
	{
		internal ushort m_TransmitPort;
		internal ushort m_ReceivePort;

		public AntennaPortInfo()
		{
			// Both ports read as zero until set.
			m_TransmitPort = 0;
			m_ReceivePort = 0;
		}

		//PUBLIC_OPERATION_NAME:TransmitPort
		//PUBLIC_GROUPS:AntennaPortInfo
		public ushort TransmitPort => m_TransmitPort;
		//PUBLIC_OPERATION_NAME:ReceivePort
		//PUBLIC_GROUPS:AntennaPortInfo
		public ushort ReceivePort => m_ReceivePort;
	}
}
