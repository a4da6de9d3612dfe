/*
 * Holds the disconnection event type in a DISCONNECTION_EVENT_DATA field, which internal code
 * writes through SetDisconnectionEventData and callers read through DisconnectEventInfo.
 */
using rfid.api;

namespace Zebra.NGE.API
{
    public class DisconnectionEventData
    {
        DISCONNECTION_EVENT_DATA m_DisconnectionEvent;
        internal DisconnectionEventData() { }

        public DISCONNECTION_EVENT_TYPE DisconnectEventInfo
        {
            get { return m_DisconnectionEvent.eventInfo; }
        }

        internal void SetDisconnectionEventData(DISCONNECTION_EVENT_TYPE disconnectEventInfo)
        { m_DisconnectionEvent.eventInfo = disconnectEventInfo; }
    }
}
