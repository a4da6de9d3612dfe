/*
 * Declares what a reader backend must provide to report events, and the types those events carry.
 * A subclass implements ReadNotify and StatusNotify and raises them with ReadEventArgs or
 * StatusEventArgs. A status handler reads StatusEventData.StatusEventType and then the payload
 * that type names. The Notify and Attach switches are abstract, so what setting them does on the
 * reader is up to the subclass. EventInfo links one RFID_EVENT_TYPE registration to its backend.
 */
using System;

namespace rfid.api
{
    /// <summary>
    /// Event notifications from the reader. CAPIEvents serves network readers and PixieEvents
    /// serial ones. The types below are nested so that the subclasses' simple names bind to them.
    /// </summary>
    public abstract class Events
    {
        #region Delegates
        public delegate void ReadNotifyHandler(object sender, ReadEventArgs e);

        public delegate void StatusNotifyHandler(object sender, StatusEventArgs e);
        #endregion

        #region Status event type
        /// <summary>
        /// Values run from 0 in declaration order, GPI_EVENT = 0 through RFSURVEY_STOP_EVENT = 15.
        /// This numbering differs from NGE_EVENT_TYPE, so a numeric cast changes the kind. For
        /// example, NGE_EVENT_TYPE.GPI_EVENT is 7, which here is DISCONNECTION_EVENT.
        /// </summary>
        public enum STATUS_EVENT_TYPE
        {
            GPI_EVENT = 0,
            BUFFER_FULL_WARNING_EVENT,
            ANTENNA_EVENT,
            INVENTORY_START_EVENT,
            INVENTORY_STOP_EVENT,
            ACCESS_START_EVENT,
            ACCESS_STOP_EVENT,
            DISCONNECTION_EVENT,
            BUFFER_FULL_EVENT,
            NXP_EAS_ALARM_EVENT,
            READER_EXCEPTION_EVENT,
            HANDHELD_TRIGGER_EVENT,
            DEBUG_INFO_EVENT,
            TEMPERATURE_ALARM_EVENT,
            RFSURVEY_START_EVENT,
            RFSURVEY_STOP_EVENT
        }
        #endregion

        #region Event data and arguments
        /// <summary>
        /// One tag read, or null tag data when the tags are left waiting for GetReadTags.
        /// </summary>
        public class ReadEventData
        {
            public ReadEventData(TagData tagData)
            {
                TagData = tagData;
            }

            /// <summary>
            /// Get-only, so the tag data is fixed at construction, and each read needs its own
            /// ReadEventData.
            /// </summary>
            public TagData TagData { get; }
        }

        public class ReadEventArgs : EventArgs
        {
            public ReadEventArgs(ReadEventData readEventData)
            {
                ReadEventData = readEventData;
            }

            public ReadEventData ReadEventData { get; }
        }

        public class RFSurveyEventData
        {
            public RFSurveyEventData(RFSurveyData rfSurveyData)
            {
                RFSurveyData = rfSurveyData;
            }

            public RFSurveyData RFSurveyData { get; }
        }

        public class RFSurveyEventArgs : EventArgs
        {
            public RFSurveyEventArgs(RFSurveyEventData rfSurveyEventData)
            {
                RFSurveyEventData = rfSurveyEventData;
            }

            public RFSurveyEventData RFSurveyEventData { get; }
        }

        public class HandheldTriggerEventData
        {
            /// <summary>
            /// Internal constructor: code outside this assembly can receive these objects but
            /// cannot create them.
            /// </summary>
            internal HandheldTriggerEventData() { }
        }

        public class ReaderExceptionEventData
        {
            internal ReaderExceptionEventData() { }

            /// <summary>
            /// Settable only inside the assembly, and null until the backend fills it.
            /// </summary>
            public string ReaderExceptionEventInfo { get; internal set; }
        }

        /// <summary>
        /// StatusEventType says which payload is relevant. Every payload exists from construction,
        /// so the backend can fill the one an event carries.
        /// </summary>
        public class StatusEventData
        {
            /// <summary>
            /// Because every payload is created here, a handler can read any payload property
            /// without a null check, unless a setter has replaced it with null. Payloads that do
            /// not match StatusEventType keep what they were constructed with.
            /// </summary>
            public StatusEventData()
            {
                GPIEventData = new Zebra.NGE.API.GPIEventData();
                AntennaEventData = new Zebra.NGE.API.AntennaEventData();
                TemperatureAlarmEventData = new Zebra.NGE.API.TemperatureAlarmData();
                DisconnectionEventData = new Zebra.NGE.API.DisconnectionEventData();
                NXPEASAlarmEventData = new Zebra.NGE.API.NXPEASAlarmEventData();
                DebugInfoEventData = new Zebra.NGE.API.DebugInfoEventData();
                HandheldTriggerEventData = new HandheldTriggerEventData();
                ReaderExceptionEventData = new ReaderExceptionEventData();
            }

            /// <summary>
            /// Until it is set, this is GPI_EVENT, the enum's 0 value, so an event that never had
            /// its type set reads as a GPI event.
            /// </summary>
            public STATUS_EVENT_TYPE StatusEventType { get; set; }

            public Zebra.NGE.API.GPIEventData GPIEventData { get; set; }

            public Zebra.NGE.API.AntennaEventData AntennaEventData { get; set; }

            public Zebra.NGE.API.TemperatureAlarmData TemperatureAlarmEventData { get; set; }

            public Zebra.NGE.API.DisconnectionEventData DisconnectionEventData { get; set; }

            public Zebra.NGE.API.NXPEASAlarmEventData NXPEASAlarmEventData { get; set; }

            public Zebra.NGE.API.DebugInfoEventData DebugInfoEventData { get; set; }

            public HandheldTriggerEventData HandheldTriggerEventData { get; set; }

            public ReaderExceptionEventData ReaderExceptionEventData { get; set; }
        }

        public class StatusEventArgs : EventArgs
        {
            public StatusEventArgs(StatusEventData statusEventData)
            {
                StatusEventData = statusEventData;
            }

            public StatusEventData StatusEventData { get; }
        }

        /// <summary>
        /// One registration of an event kind with the backend; the handle is set by the backend's
        /// RegisterEventNotification.
        /// </summary>
        internal class EventInfo
        {
            internal RFID_EVENT_TYPE m_eEventType;
            internal IntPtr m_hEventHandle;
            internal bool m_bIsRegistered;
            internal bool m_bNotifyDotNetApp;
            internal bool m_bNotifyDotNetDll;
            internal RfidApi4Abstract m_rfidApi4Abstract;

            /// <summary>
            /// Only the backend is set here. The event type, handle and flags keep their defaults
            /// (0, IntPtr.Zero, false) until the registering code assigns them.
            /// </summary>
            internal EventInfo(RfidApi4Abstract rfidApi4Abstract)
            {
                m_rfidApi4Abstract = rfidApi4Abstract;
            }
        }
        #endregion

        #region Members of the subclasses
        /// <summary>
        /// These abstract members let each subclass back them with its own state. No code in this
        /// class reads or writes them.
        /// </summary>
        internal abstract IntPtr m_hReaderHandle { get; set; }

        internal abstract string m_sHostName { get; set; }

        internal abstract RfidApi4Abstract m_rfidApi4Abstract { get; set; }

        internal abstract bool m_IsUTCClockSupported { get; set; }

        internal abstract RfidConnectionState RfidConnectionState { get; set; }

        internal abstract void Init();

        /// <summary>
        /// The pointer is passed by ref, so the implementation can both read and assign the
        /// caller's variable, such as the tag buffer reference that Actions later drops.
        /// </summary>
        internal abstract void InitTagStorage(ref IntPtr pTagDataStruct);

        internal abstract void InitRFSurveyStorage(ref IntPtr pRFSurveyDataStruct);

        /// <summary>
        /// Stops what the subclass runs; nothing to stop here.
        /// </summary>
        internal virtual void Dispose()
        {
        }

        /// <summary>
        /// A public read-only view of the host name. The settable one is the internal m_sHostName,
        /// and the subclass decides how the two relate.
        /// </summary>
        public abstract string HostName { get; }

        public abstract event ReadNotifyHandler ReadNotify;

        public abstract event StatusNotifyHandler StatusNotify;

        /// <summary>
        /// There are 16 Notify switches, one for each STATUS_EVENT_TYPE value. How a setting
        /// reaches the reader is left to the subclass.
        /// </summary>
        public abstract bool NotifyGPIEvent { get; set; }

        public abstract bool NotifyHandheldTriggerEvent { get; set; }

        public abstract bool NotifyBufferFullWarningEvent { get; set; }

        public abstract bool NotifyBufferFullEvent { get; set; }

        public abstract bool NotifyAntennaEvent { get; set; }

        public abstract bool NotifyInventoryStartEvent { get; set; }

        public abstract bool NotifyInventoryStopEvent { get; set; }

        public abstract bool NotifyRFSurveyStartEvent { get; set; }

        public abstract bool NotifyRFSurveyStopEvent { get; set; }

        public abstract bool NotifyAccessStartEvent { get; set; }

        public abstract bool NotifyAccessStopEvent { get; set; }

        public abstract bool NotifyEASAlarmEvent { get; set; }

        public abstract bool NotifyDebugInfoEvent { get; set; }

        public abstract bool NotifyReaderDisconnectEvent { get; set; }

        public abstract bool NotifyReaderExceptionEvent { get; set; }

        public abstract bool NotifyTemperatureAlarmEvent { get; set; }

        public abstract bool AttachTagDataWithReadEvent { get; set; }

        public abstract bool AttachRFSurveyDataWithReadEvent { get; set; }
        #endregion
    }
}
