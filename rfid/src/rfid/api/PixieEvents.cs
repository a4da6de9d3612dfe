/*
 * Delivers reader events to .NET subscribers for one reader connection: it registers event types
 * with the reader through m_rfidApi4Abstract and polls the reader on a background thread.
 * Subscribing to ReadNotify or StatusNotify, or turning on a Notify property, raises one of two
 * counts, records an EventInfo in m_RegisteredEvents, registers it with the reader and starts the
 * poller. Removals reverse these steps, and the poller is told to stop once both counts are zero.
 * Each pass, the poller asks GetNGEEvents for one event type and turns the types it handles into
 * ReadEventArgs or StatusEventArgs, raised under the matching lock. Init must run before any
 * registration, because it creates m_RegisteredEvents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Zebra.NGE.API;


namespace rfid.api
{
    //Represents a class to receive event notifications
    public class PixieEvents : Events
    {
        /// <summary>
        /// represents the RFID connection state.
        /// </summary>
        internal override RfidConnectionState RfidConnectionState { get; set; }

        /// <summary>
        /// Reader handle set by the owner; it is passed to every register, deregister and
        /// GetReadTags call, so it must be valid before any event is subscribed.
        /// </summary>
        internal override IntPtr m_hReaderHandle { get; set; }

        /// <summary>
        /// Passed through unchanged to each GetReadTags call made by the poller and by SendRead.
        /// </summary>
        internal override bool m_IsUTCClockSupported { get; set; }

        /// <summary>
        /// Returned as-is by HostName; nothing in this class assigns it.
        /// </summary>
        internal override string m_sHostName { get; set; }

        /// <summary>
        /// Reader API object used for every registration, every poll and every data fetch, and
        /// handed to each new EventInfo; it must be set before the first registration.
        /// </summary>
        internal override RfidApi4Abstract m_rfidApi4Abstract { get; set; }

        /// <summary>
        /// Backing delegate for ReadNotify; it is changed only through AddToReadEventHandler and
        /// RemoveFromReadEventHandler under m_AccessReadNotification.
        /// </summary>
        private event ReadNotifyHandler m_eReadNotify;

        /// <summary>
        /// Indicates whether to notify the HANDHELD_TRIGGER_EVENT
        /// </summary>
        private bool m_bNotifyHandheldEvent;

        /// <summary>
        /// Indicates whether to notify the GPI_EVENT
        /// </summary>
        private bool m_bNotifyGPIEvent;

        /// <summary>
        /// Indicates whether to notify the BUFFER_FULL_WARNING_EVENT
        /// </summary>
        private bool m_bNotifyBufferFullWarningEvent;

        /// <summary>
        /// Indicates whether to notify the BUFFER_FULL_EVENT
        /// </summary>
        private bool m_bNotifyBufferFullEvent;

        /// <summary>
        /// Indicates whether to notify the ANTENNA_EVENT
        /// </summary>
        private bool m_bNotifyAntennaEvent;

        /// <summary>
        /// Indicates whether to notify the INVENTORY_START_EVENT
        /// </summary>
        private bool m_bNotifyInventoryStartEvent;

        /// <summary>
        /// Indicates whether to notify the INVENTORY_STOP_EVENT
        /// </summary>
        private bool m_bNotifyInventoryStopEvent;

        /// <summary>
        /// Indicates whether to notify the RF_SURVEY_START_EVENT
        /// </summary>
        private bool m_bNotifyRFSurveyStartEvent;

        /// <summary>
        /// Indicates whether to notify the RF_SURVEY_STOP_EVENT
        /// </summary>
        private bool m_bNotifyRFSurveyStopEvent;

        /// <summary>
        /// Indicates whether to notify the ACCESS_START_EVENT
        /// </summary>
        private bool m_bNotifyAccessStartEvent;

        /// <summary>
        /// Indicates whether to notify the ACCESS_STOP_EVENT
        /// </summary>
        private bool m_bNotifyAccessStopEvent;

        /// <summary>
        /// Indicates whether to notify the DISCONNECTION_EVENT
        /// </summary>
        private bool m_bNotifyReaderDisconnectEvent;

        /// <summary>
        /// Indicates whether to notify the READER_EXCEPTION_EVENT
        /// </summary>
        private bool m_bNotifyReaderExceptionEvent;

        /// <summary>
        /// Indicates whether to notify the NXP_EAS_ALARM_ENENT
        /// </summary>
        private bool m_bNotifyEASAlarmEvent;

        /// <summary>
        /// Indicates whether to add tag id with read event or not
        /// </summary>
        private bool m_bAttachTagDataWithReadEvent;

        /// <summary>
        /// Indicates whether to add RF survey data with read event or not
        /// </summary>
        private bool m_bAttachRFSurveyDataWithReadEvent;

        /// <summary>
        /// Indicates whether to notify the DEBUG_INFO_EVENT
        /// </summary>
        private bool m_bNotifyDebugInfoEvent;

        /// <summary>
        /// Indicates whether to notify the TEMPERATURE_ALARM_EVENT
        /// </summary>
        private bool m_bNotifyThermalAlarmEvent;

        /// <summary>
        /// Counts add calls on ReadNotify minus remove calls, floored at zero. It counts calls, not
        /// distinct handlers: adding the same handler twice counts 2 even though the delegate holds
        /// it once.
        /// </summary>
        private int m_nReadEventHandlersAdded;
        /// <summary>
        /// Shared count of StatusNotify subscriptions plus Notify properties currently on. When it
        /// is zero, the status branch of UnRegisterForNotification drops every non-tag-read
        /// registration.
        /// </summary>
        private int m_nStatusEventHandlersAdded;
        private readonly object m_AccessReadNotification; // lock for synchronizing read notify event handler
        private readonly object m_AccessStatusNotification; // lock for synchronizing status notify event handler
        /// <summary>
        /// Tells the poller loop to keep running; StartMonitorPixieEvents sets it, and
        /// StoptMonitorPixieEvents and Dispose clear it.
        /// </summary>
        private bool isMonitorPixieEventsThreadRunning;
        private Thread m_MonitorPixieEventsThread; // the latest poller; an earlier one leaves its loop

        #region EventHandler

        /// <summary>
        /// Backing delegate for StatusNotify; it is changed only through the status add and remove
        /// helpers under m_AccessStatusNotification.
        /// </summary>
        private event StatusNotifyHandler m_eStatusNotify;

        /// <summary>
        /// represents the list of registered events.
        /// </summary>
        private List<EventInfo> m_RegisteredEvents;
        /// <summary>
        /// Guards m_RegisteredEvents. Register and unregister paths take it around every read or
        /// change of the list.
        /// </summary>
        private readonly object m_AccessRegisteredEvents;

        /// <summary>
        /// represents the maximum event limit.
        /// </summary>
        private const int MAX_EVENTS = 50;

        #endregion

        /// <summary>
        /// Class constructor
        /// </summary>
        public PixieEvents()
        {
            // The three locks are created here so they exist before any subscriber attaches.
            // m_RegisteredEvents is not created here but in Init.
            m_AccessReadNotification = new object();
            m_AccessStatusNotification = new object();
            m_AccessRegisteredEvents = new object();
            m_bAttachTagDataWithReadEvent = false;
        }

        /// <summary>
        /// ReadNotify ties handler bookkeeping to reader registration: only the first add registers
        /// TAG_READ_EVENT with the reader, and only the remove that brings the count to zero
        /// deregisters it.
        /// </summary>
        public override event ReadNotifyHandler ReadNotify
        {
            add
            {
                // The handler is merged first and the count is raised afterwards, so when
                // RegisterForNotification runs the count is already 1 and its
                // m_nReadEventHandlersAdded > 0 check starts the poller.
                AddToReadEventHandler(ref m_eReadNotify, value);
                m_nReadEventHandlersAdded += 1;
                if (m_nReadEventHandlersAdded == 1)
                {
                    //This is the first event handler hooking for TAG_READ_EVENT. So, register for TAG_READ_EVENT and create the thread
                    RegisterForNotification(EVENT_TYPE.TAG_READ_EVENT);
                }
            }
            remove
            {
                // The handler is taken out before the count changes, so no new read events reach
                // it while deregistration is under way.
                RemoveFromReadEventHandler(ref m_eReadNotify, value);
                // Keeps the count from going negative when remove is called more often than add,
                // for example for a handler that was never attached.
                if (m_nReadEventHandlersAdded > 0)
                {
                    m_nReadEventHandlersAdded -= 1;
                }
                // Zero means no read subscriber remains. UnRegisterForNotification then also stops
                // the poller if the status count is zero as well.
                if (m_nReadEventHandlersAdded == 0)
                {
                    UnRegisterForNotification(EVENT_TYPE.TAG_READ_EVENT);
                }
            }
        }
        #region Register / Unregister for han

        /// <summary>
        /// Returns true or lets the exception out; it never returns false. Tag reads take a
        /// separate path. Every other type is first added to the list and then registered in one
        /// sweep with any other entries still pending.
        /// </summary>
        internal bool RegisterForNotification(EVENT_TYPE eventType)
        {
            try
            {
                // Tag-read entries are registered with the reader before they are listed. If
                // registration fails, nothing is added to m_RegisteredEvents.
                if (eventType == EVENT_TYPE.TAG_READ_EVENT)
                {

                    RFID_EVENT_TYPE type = ConvertToRFIDEventTypeEnum(eventType);
                    EventInfo eventInfo = new EventInfo(m_rfidApi4Abstract);
                    eventInfo.m_eEventType = type;

                    RegisterEvent(ref eventInfo);

                    lock (m_AccessRegisteredEvents)
                    {
                        // If a tag-read entry is already listed, this new EventInfo is not added,
                        // although the reader has just registered it.
                        AddToRegisteredEventList(eventInfo);
                    }

                    // The poller is started only while at least one read subscriber is counted.
                    // Called from the ReadNotify add accessor, the count here is already 1.
                    if (m_nReadEventHandlersAdded > 0)
                    {
                        StartMonitorPixieEvents();
                    }
                }
                else
                {
                    // The whole non-tag path holds the list lock, so a concurrent register or
                    // unregister cannot change m_RegisteredEvents during the sweep below.
                    lock (m_AccessRegisteredEvents)
                    {
                        // STATUS_EVENT adds no entry of its own. It only registers pending entries
                        // and starts the poller when the list is non-empty.
                        if (eventType != EVENT_TYPE.STATUS_EVENT)
                        {
                            //received a status event request, add to list
                            RFID_EVENT_TYPE type = ConvertToRFIDEventTypeEnum(eventType);
                            EventInfo eventInfo = new EventInfo(m_rfidApi4Abstract);
                            eventInfo.m_eEventType = type;
                            // lock is reentrant, so taking m_AccessRegisteredEvents again on the
                            // thread that already holds it does not block.
                            lock (m_AccessRegisteredEvents)
                            {
                                AddToRegisteredEventList(eventInfo);
                            }
                        }
                        // With an empty list, nothing is registered and no poller starts.
                        // Attaching StatusNotify before any Notify property is on therefore starts
                        // no thread yet.
                        if (m_RegisteredEvents.Count > 0)
                        {
                            // RegisterEvent does not change the list, so enumerating
                            // m_RegisteredEvents directly is allowed here.
                            foreach (EventInfo evInfo in m_RegisteredEvents)
                            {

                                // Already registered entries are skipped, so repeated calls do not
                                // register a type twice with the reader. An entry whose earlier
                                // registration threw is still unregistered and is retried on the
                                // next call.
                                if (!evInfo.m_bIsRegistered)
                                {
                                    EventInfo eventInfo = evInfo;

                                    // the event is not registered yet
                                    RegisterEvent(ref eventInfo);
                                }
                            }
                            // A no-op while a poller is already flagged as running.
                            StartMonitorPixieEvents();
                        }
                    }
                }


                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Add to registered event list.
        /// </summary>
        /// <param name="eventInfo">represents the event info structure.</param>
        private void AddToRegisteredEventList(EventInfo eventInfo)
        {
            //search for event in the list
            EventInfo foundEvent = m_RegisteredEvents.FirstOrDefault(e => e.m_eEventType == eventInfo.m_eEventType);
            // Entries are unique by event type: for a second request of the same type, the
            // existing entry stays and the new EventInfo is dropped.
            if (foundEvent == null)
            {
                //event not found in list, add it
                m_RegisteredEvents.Add(eventInfo);
            }
        }

        /// <summary>
        /// Removes reader registrations and then stops the poller when both subscriber counts are
        /// zero. Exceptions are swallowed and the method always returns true, so callers cannot
        /// tell whether deregistration took place.
        /// </summary>
        internal bool UnRegisterForNotification(EVENT_TYPE eventTypes)
        {
            try
            {
                // Only the first tag-read entry that is marked registered is deregistered; an
                // unregistered one is left in the list.
                if (eventTypes == EVENT_TYPE.TAG_READ_EVENT)
                {
                    RFID_EVENT_TYPE type = ConvertToRFIDEventTypeEnum(eventTypes);
                    lock (m_AccessRegisteredEvents)
                    {
                        foreach (EventInfo evInfo in m_RegisteredEvents)
                        {
                            if ((evInfo.m_eEventType == type) && (evInfo.m_bIsRegistered))
                            {
                                EventInfo eventInfo = evInfo;

                                UnRegisterEvent(ref eventInfo);
                                // The break must stay: UnRegisterEvent removes the entry from
                                // m_RegisteredEvents, and moving the foreach on over the changed
                                // list would throw.
                                break;
                            }
                        }
                    }
                }
                else
                {
                    lock (m_AccessRegisteredEvents)
                    {
                        if (eventTypes != EVENT_TYPE.STATUS_EVENT)
                        {
                            RFID_EVENT_TYPE type = ConvertToRFIDEventTypeEnum(eventTypes);
                            // Unlike the tag-read branch, this matches the first entry of the type
                            // whether or not it is marked registered, and deregisters it with the
                            // reader.
                            foreach (EventInfo evInfo in m_RegisteredEvents)
                            {
                                if (type == evInfo.m_eEventType)
                                {
                                    EventInfo eventInfo = evInfo;

                                    UnRegisterEvent(ref eventInfo);
                                    // Needed for the same reason as in the tag-read branch: the
                                    // list has just lost an element.
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Reached from the StatusNotify remove accessor. While a Notify
                            // property is still on, the count stays above zero and nothing here is
                            // deregistered.
                            if (m_nStatusEventHandlersAdded == 0)
                            {
                                // UnRegisterEvent removes from m_RegisteredEvents, so this foreach
                                // runs over a copy. The tag-read entry belongs to the read
                                // subscribers and stays.
                                foreach (EventInfo evInfo in m_RegisteredEvents.ToList())
                                {
                                    if (evInfo.m_bIsRegistered && evInfo.m_eEventType != RFID_EVENT_TYPE.TAG_READ_EVENT)
                                    {
                                        EventInfo eventInfo = evInfo;
                                        UnRegisterEvent(ref eventInfo);
                                    }
                                }
                            }
                        }
                    }
                }

                // Example: NotifyGPIEvent is the only thing on (status count 1, read count 0).
                // Setting it to false lowers the count to 0 before this method runs, so the GPI
                // entry is dropped and then the poller is stopped here.
                if ((m_nReadEventHandlersAdded == 0) && (m_nStatusEventHandlersAdded == 0))
                {
                    StoptMonitorPixieEvents();
                }

            }
            catch (Exception)
            {
            }
            return true;
        }
        /// <summary>
        /// Registers for the event notification.
        /// </summary>
        /// <param name="eventInfo">represents the event info structure.</param>
        private void RegisterEvent(ref EventInfo eventInfo)
        {
            // The reader is asked to register the event type described by eventInfo for the
            // current handle.
            RFIDResults results =
                m_rfidApi4Abstract.RegisterEventNotification(m_hReaderHandle, eventInfo);

            if (results != RFIDResults.RFID_API_SUCCESS)
            {
                // Failures go to ProcessErrorCode.ThrowException with the caller name used in
                // messages. If that throws, the flag below keeps its old value.
                ProcessErrorCode.ThrowException(m_hReaderHandle, "RegisterForNotification", results, true, m_rfidApi4Abstract);
            }

            // Marked registered only once the reader call has succeeded. The sweep in
            // RegisterForNotification relies on this flag to skip entries.
            eventInfo.m_bIsRegistered = true;
        }

        /// <summary>
        /// Unregisters for event notification.
        /// </summary>
        /// <param name="eventInfo">represents the evenet info structure.</param>
        private void UnRegisterEvent(ref EventInfo eventInfo)
        {
            // Mirrors RegisterEvent, using the reader's deregistration call with the same handle.
            RFIDResults results =
                m_rfidApi4Abstract.DeregisterEventNotification(m_hReaderHandle, eventInfo);

            if (results != RFIDResults.RFID_API_SUCCESS)
            {
                ProcessErrorCode.ThrowException(m_hReaderHandle, "UnRegisterForNotification", results, true, m_rfidApi4Abstract);
            }

            // The entry is also removed from m_RegisteredEvents. A later registration of the same
            // type builds a new EventInfo, and any caller enumerating the list must break out or
            // work on a copy.
            eventInfo.m_bIsRegistered = false;
            m_RegisteredEvents.Remove(eventInfo);
        }

        /// <summary>
        /// Converts EVENT_TYPE_ENUM to RFID_EVENT_TYPE_ENUM.
        /// </summary>
        /// <param name="eventTypes">represents the event tyoe.</param>
        /// <returns>returns RFID_EVENT_TYPE_ENUM</returns>
        internal RFID_EVENT_TYPE ConvertToRFIDEventTypeEnum(EVENT_TYPE eventTypes)
        {
            // Maps each public event type to the reader enum value of the same name, one to one.
            switch (eventTypes)
            {
                case EVENT_TYPE.ACCESS_START_EVENT:
                    return RFID_EVENT_TYPE.ACCESS_START_EVENT;

                case EVENT_TYPE.ACCESS_STOP_EVENT:
                    return RFID_EVENT_TYPE.ACCESS_STOP_EVENT;

                case EVENT_TYPE.ANTENNA_EVENT:
                    return RFID_EVENT_TYPE.ANTENNA_EVENT;

                case EVENT_TYPE.BUFFER_FULL_WARNING_EVENT:
                    return RFID_EVENT_TYPE.BUFFER_FULL_WARNING_EVENT;

                case EVENT_TYPE.BUFFER_FULL_EVENT:
                    return RFID_EVENT_TYPE.BUFFER_FULL_EVENT;

                case EVENT_TYPE.GPI_EVENT:
                    return RFID_EVENT_TYPE.GPI_EVENT;

                case EVENT_TYPE.INVENTORY_START_EVENT:
                    return RFID_EVENT_TYPE.INVENTORY_START_EVENT;

                case EVENT_TYPE.INVENTORY_STOP_EVENT:
                    return RFID_EVENT_TYPE.INVENTORY_STOP_EVENT;

                case EVENT_TYPE.DISCONNECTION_EVENT:
                    return RFID_EVENT_TYPE.DISCONNECTION_EVENT;

                case EVENT_TYPE.NXP_EAS_ALARM_EVENT:
                    return RFID_EVENT_TYPE.NXP_EAS_ALARM_EVENT;

                case EVENT_TYPE.DEBUG_INFO_EVENT:
                    return RFID_EVENT_TYPE.DEBUG_INFO_EVENT;

                case EVENT_TYPE.HANDHELD_TRIGGER_EVENT:
                    return RFID_EVENT_TYPE.HANDHELD_TRIGGER_EVENT;

                case EVENT_TYPE.READER_EXCEPTION_EVENT:
                    return RFID_EVENT_TYPE.READER_EXCEPTION_EVENT;

                case EVENT_TYPE.TEMPERATURE_ALARM_EVENT:
                    return RFID_EVENT_TYPE.TEMPERATURE_ALARM_EVENT;

                case EVENT_TYPE.RF_SURVEY_DATA_READ_EVENT:
                    return RFID_EVENT_TYPE.RF_SURVEY_DATA_READ_EVENT;

                case EVENT_TYPE.RF_SURVEY_START_EVENT:
                    return RFID_EVENT_TYPE.RF_SURVEY_START_EVENT;

                case EVENT_TYPE.RF_SURVEY_STOP_EVENT:
                    return RFID_EVENT_TYPE.RF_SURVEY_STOP_EVENT;

                // TAG_READ_EVENT, STATUS_EVENT and any value not listed above all land here. For
                // example, STATUS_EVENT would map to TAG_READ_EVENT, which is why callers keep
                // STATUS_EVENT away from this method.
                default:
                    return RFID_EVENT_TYPE.TAG_READ_EVENT;
            }

        }
        #endregion

        /// <summary>
        /// StatusNotify shares m_nStatusEventHandlersAdded with the Notify properties. Example:
        /// after NotifyGPIEvent = true the count is 1, so a later add raises it to 2 without
        /// calling RegisterForNotification, because the GPI setter has already registered.
        /// </summary>
        public override event StatusNotifyHandler StatusNotify
        {
            add
            {
                // The handler is merged before the count changes, so it is in place by the time
                // registration starts the poller.
                AddToStatusEventHandler(ref m_eStatusNotify, value);
                m_nStatusEventHandlersAdded += 1;
                if (m_nStatusEventHandlersAdded == 1)
                {
                    RegisterForNotification(EVENT_TYPE.STATUS_EVENT);
                }
            }

            remove
            {
                RemoveFromStatusEventHandler(ref m_eStatusNotify, value);
                // Keeps the shared count at zero or above when there are more removes than adds.
                if (m_nStatusEventHandlersAdded > 0)
                {
                    m_nStatusEventHandlersAdded -= 1;
                }
                // Zero means no subscriber and no Notify property remain, and every non-tag-read
                // registration is dropped. The m_bNotify flags keep their values.
                if (m_nStatusEventHandlersAdded == 0)
                {
                    UnRegisterForNotification(EVENT_TYPE.STATUS_EVENT);
                }
            }
        }

        /// <summary>
        /// isMonitorPixieEventsThreadRunning is false only while no monitor thread has been started.
        /// Setting it here keeps repeated registrations from starting a second polling thread.
        /// </summary>
        private void StartMonitorPixieEvents()
        {
            try
            {
                if (!isMonitorPixieEventsThreadRunning)
                {
                    // The thread field is assigned before Start, so the new thread's first loop
                    // check sees itself as m_MonitorPixieEventsThread and runs. A thread started
                    // earlier fails that check on its next pass and exits.
                    Thread getEventsThread = new Thread(MonitorPixieEvets);
                    m_MonitorPixieEventsThread = getEventsThread;
                    isMonitorPixieEventsThreadRunning = true;
                    // A background thread does not keep the process alive when the application's
                    // foreground threads end.
                    getEventsThread.IsBackground = true;
                    getEventsThread.Start();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The flag is cleared so the next registration can start a new thread. The 100 ms sleep
        /// gives the running loop time to see the cleared flag, but nothing here waits for the
        /// thread to end; a thread started after this replaces it, and it leaves its loop.
        /// </summary>
        private void StoptMonitorPixieEvents()
        {
            try
            {
                // Only the flag changes here. The poller notices it on its next loop check, so it
                // can still raise one more batch of events.
                isMonitorPixieEventsThreadRunning = false;

                Thread.Sleep(100);

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Runs on the background thread, so every ReadNotify and StatusNotify handler is called
        /// from here. A slow handler delays the next poll, and while it runs it holds the read or
        /// status lock.
        /// </summary>
        private void MonitorPixieEvets()
        {
            while (isMonitorPixieEventsThreadRunning && m_MonitorPixieEventsThread == Thread.CurrentThread)
            {

                // Polls the reader for one event type per pass. The loop ends when
                // isMonitorPixieEventsThreadRunning is cleared by StoptMonitorPixieEvents or
                // Dispose, or when a newer thread has been started in its place.
                NGE_EVENT_TYPE eventType = m_rfidApi4Abstract.GetNGEEvents();

                // Start, stop and buffer events raise one notification with no payload. Antenna,
                // GPI and temperature events drain their queued data. Disconnection supplies fixed
                // data. Tag reads depend on AttachTagDataWithReadEvent.
                switch (eventType)
                {
                    case NGE_EVENT_TYPE.INVENTORY_START_EVENT:
                        // A fresh StatusEventData is built for each notification, so subscribers
                        // never share one object across events.
                        StatusEventData statusInventoryStart = new StatusEventData();
                        statusInventoryStart.StatusEventType = STATUS_EVENT_TYPE.INVENTORY_START_EVENT;
                        OnStatusNotify(new StatusEventArgs(statusInventoryStart));
                        break;
                    case NGE_EVENT_TYPE.INVENTORY_STOP_EVENT:
                        StatusEventData statusInventoryStop = new StatusEventData();
                        statusInventoryStop.StatusEventType = STATUS_EVENT_TYPE.INVENTORY_STOP_EVENT;
                        OnStatusNotify(new StatusEventArgs(statusInventoryStop));
                        break;
                    case NGE_EVENT_TYPE.ACCESS_START_EVENT:
                        StatusEventData statusAccessStart = new StatusEventData();
                        statusAccessStart.StatusEventType = STATUS_EVENT_TYPE.ACCESS_START_EVENT;
                        OnStatusNotify(new StatusEventArgs(statusAccessStart));
                        break;
                    case NGE_EVENT_TYPE.ACCESS_STOP_EVENT:
                        StatusEventData statusAccessStop = new StatusEventData();
                        statusAccessStop.StatusEventType = STATUS_EVENT_TYPE.ACCESS_STOP_EVENT;
                        OnStatusNotify(new StatusEventArgs(statusAccessStop));
                        break;
                    // RFID_GetEventData is asked for antenna data until it stops returning
                    // success. Each success raises its own notification, so two queued antenna
                    // changes produce two events from a single poll.
                    case NGE_EVENT_TYPE.ANTENNA_EVENT:
                        RFIDResults result;
                        do
                        {
                            StatusEventData statusAntenna = new StatusEventData();
                            statusAntenna.StatusEventType = STATUS_EVENT_TYPE.ANTENNA_EVENT;
                            // AntennaEventData of the new object is handed to RFID_GetEventData.
                            // The object is raised only when the call reports success; the last,
                            // failing call raises nothing.
                            result = m_rfidApi4Abstract.RFID_GetEventData(NGE_EVENT_TYPE.ANTENNA_EVENT, statusAntenna.AntennaEventData);
                            if (result == RFIDResults.RFID_API_SUCCESS)
                            {
                                OnStatusNotify(new StatusEventArgs(statusAntenna));
                            }
                        } while (result == RFIDResults.RFID_API_SUCCESS);
                        break;
                    // Same draining loop as antenna events, applied to GPI data.
                    case NGE_EVENT_TYPE.GPI_EVENT:
                        do
                        {
                            StatusEventData statusGPI = new StatusEventData();
                            statusGPI.StatusEventType = STATUS_EVENT_TYPE.GPI_EVENT;
                            result = m_rfidApi4Abstract.RFID_GetEventData(NGE_EVENT_TYPE.GPI_EVENT, statusGPI.GPIEventData);
                            if (result == RFIDResults.RFID_API_SUCCESS)
                            {
                                OnStatusNotify(new StatusEventArgs(statusGPI));
                            }
                        } while (result == RFIDResults.RFID_API_SUCCESS);
                        break;
                    case NGE_EVENT_TYPE.BUFFER_FULL_EVENT:
                        StatusEventData statusBufferFull = new StatusEventData();
                        statusBufferFull.StatusEventType = STATUS_EVENT_TYPE.BUFFER_FULL_EVENT;
                        OnStatusNotify(new StatusEventArgs(statusBufferFull));
                        break;
                    case NGE_EVENT_TYPE.BUFFER_FULL_WARNING_EVENT:
                        StatusEventData statusBufferFullWarn = new StatusEventData();
                        statusBufferFullWarn.StatusEventType = STATUS_EVENT_TYPE.BUFFER_FULL_WARNING_EVENT;
                        OnStatusNotify(new StatusEventArgs(statusBufferFullWarn));
                        break;
                    // Same draining loop again, filling TemperatureAlarmEventData.
                    case NGE_EVENT_TYPE.TEMPERATURE_ALARM_EVENT:
                        do
                        {
                            StatusEventData statusTempAlarm = new StatusEventData();
                            statusTempAlarm.StatusEventType = STATUS_EVENT_TYPE.TEMPERATURE_ALARM_EVENT;
                            result = m_rfidApi4Abstract.RFID_GetEventData(NGE_EVENT_TYPE.TEMPERATURE_ALARM_EVENT, statusTempAlarm.TemperatureAlarmEventData);
                            if (result == RFIDResults.RFID_API_SUCCESS)
                            {
                                OnStatusNotify(new StatusEventArgs(statusTempAlarm));
                            }
                        } while (result == RFIDResults.RFID_API_SUCCESS);
                        break;
                    case NGE_EVENT_TYPE.DISCONNECTION_EVENT:
                        StatusEventData statusDisconnection = new StatusEventData();
                        statusDisconnection.StatusEventType = STATUS_EVENT_TYPE.DISCONNECTION_EVENT;
                        // Disconnection is the only case that builds its payload here instead of
                        // fetching it, and it always reports CONNECTION_LOST.
                        statusDisconnection.DisconnectionEventData = new DisconnectionEventData();
                        statusDisconnection.DisconnectionEventData.SetDisconnectionEventData(DISCONNECTION_EVENT_TYPE.CONNECTION_LOST);
                        OnStatusNotify(new StatusEventArgs(statusDisconnection));
                        break;
                    case NGE_EVENT_TYPE.TAG_READ_EVENT:
                        // The flag is read on every pass, so a change to
                        // AttachTagDataWithReadEvent takes effect at the next tag-read event
                        // without re-registration.
                        if (m_bAttachTagDataWithReadEvent)
                        {
                            TagData[] tagData = null;
                            do
                            {
                                // Batches are fetched until GetReadTags returns null. Each tag in
                                // each batch becomes its own ReadNotify call.
                                tagData = m_rfidApi4Abstract.GetReadTags(m_hReaderHandle, 100, m_IsUTCClockSupported);
                                if (tagData != null)
                                {
                                    for (int i = 0; i < tagData.Length; i++)
                                    {
                                        ReadEventData readEventData = new ReadEventData(tagData[i]);
                                        OnReadNotify(new ReadEventArgs(readEventData));
                                    }
                                }

                            } while (tagData != null);
                        }
                        else
                        {
                            // Without attached data, one ReadNotify is raised with a ReadEventData
                            // built from null, however many tags the reader holds.
                            OnReadNotify(new ReadEventArgs(new ReadEventData(null)));
                        }
                        break;
                    // These types raise nothing; the loop goes straight to the next GetNGEEvents
                    // call.
                    case NGE_EVENT_TYPE.NO_EVENT_SET:
                        break;
                    case NGE_EVENT_TYPE.NXP_EAS_ALARM_EVENT:
                        break;
                    case NGE_EVENT_TYPE.DEBUG_INFO_EVENT:
                        break;
                    case NGE_EVENT_TYPE.READER_EXCEPTION_EVENT:
                        break;
                    case NGE_EVENT_TYPE.HANDHELD_TRIGGER_EVENT:
                        break;
                }
            }
        }

        /// <summary>
        /// Same tag-read delivery as the poller's TAG_READ_EVENT case: batches from GetReadTags
        /// until null when tag data is attached, otherwise one read event built from null.
        /// </summary>
        private void SendRead()
        {
            if (m_bAttachTagDataWithReadEvent)
            {
                TagData[] tagData = null;
                do
                {
                    tagData = m_rfidApi4Abstract.GetReadTags(m_hReaderHandle, 100, m_IsUTCClockSupported);
                    if (tagData != null)
                    {
                        for (int i = 0; i < tagData.Length; i++)
                        {
                            ReadEventData readEventData = new ReadEventData(tagData[i]);
                            OnReadNotify(new ReadEventArgs(readEventData));
                        }
                    }

                } while (tagData != null);
            }
            else
            {
                OnReadNotify(new ReadEventArgs(new ReadEventData(null)));
            }
        }

        #region Event handlers
        /// <summary>
        /// Add to read event handler
        /// </summary>
        /// <param name="ehBase">represents event handler</param>
        /// <param name="ehAdd">represents event handler to add</param>
        private void AddToReadEventHandler(ref ReadNotifyHandler ehBase,
                                           ReadNotifyHandler ehAdd)
        {
            // Shares its lock with OnReadNotify, so an add waits for any read handler currently
            // running to return.
            lock (m_AccessReadNotification)
            {
                // The four branches cover each null combination. Adding null to a non-null
                // delegate clears every handler instead of adding nothing.
                if (ehBase == null && ehAdd == null)
                {
                    return;
                }
                if (ehBase == null && ehAdd != null)
                {
                    ehBase = ehAdd;
                }
                else if (ehBase != null && ehAdd != null)
                {
                    // Ensure the event handler hasn't already been added before you add it.
                    foreach (ReadNotifyHandler existingDelegate in ehBase.GetInvocationList())
                    {
                        // Delegate equality compares target and method, so the same method on the
                        // same object counts as a duplicate and is not combined twice.
                        if (ehAdd == existingDelegate)
                        {
                            //Delegate already exists. You don't need to register the event trigger again.
                            return;
                        }
                    }

                    ehBase = (ReadNotifyHandler)Delegate.Combine(ehBase, ehAdd);
                }
                else if (ehBase != null && ehAdd == null)
                {
                    // GetInvocationList returns an array snapshot, so removing each entry from
                    // ehBase while iterating it is allowed and ends with ehBase null.
                    foreach (ReadNotifyHandler existingDelegate in ehBase.GetInvocationList())
                    {
                        ehBase = (ReadNotifyHandler)Delegate.Remove(ehBase, existingDelegate);
                    }
                }
            }
        }

        /// <summary>
        /// Remove from read event handler.
        /// </summary>
        /// <param name="ehBase">Represents event handler.</param>
        /// <param name="ehRemove">Represents event handler.</param>
        private void RemoveFromReadEventHandler(ref ReadNotifyHandler ehBase,
                                                ReadNotifyHandler ehRemove)
        {
            // Takes the read lock, as AddToReadEventHandler does, so removal never overlaps an
            // event being raised.
            lock (m_AccessReadNotification)
            {
                // Removing anything from an empty delegate leaves it unchanged.
                if ((ehBase == null) && (ehRemove == null))
                {
                    return;
                }
                else if ((ehBase == null) && (ehRemove != null))
                {
                    return;
                }
                else if ((ehBase != null) && (ehRemove != null))
                {
                    // Every entry equal to ehRemove is removed, but AddToReadEventHandler never
                    // lets the list hold duplicates.
                    foreach (ReadNotifyHandler existingDelegate in ehBase.GetInvocationList())
                    {
                        if (ehRemove == existingDelegate)
                        {
                            ehBase = (ReadNotifyHandler)Delegate.Remove(ehBase, existingDelegate);
                        }
                    }
                }
                else if ((ehBase != null) && (ehRemove == null))
                {
                    // Removing null clears all read handlers, matching the null case of
                    // AddToReadEventHandler.
                    foreach (ReadNotifyHandler existingDelegate in ehBase.GetInvocationList())
                    {
                        ehBase = (ReadNotifyHandler)Delegate.Remove(ehBase, existingDelegate);
                    }
                }
            }
        }

        /// <summary>
        /// Add to status event handler.
        /// </summary>
        /// <param name="ehBase">Represents event handler.</param>
        /// <param name="ehAdd">Represents event handler.</param>
        private void AddToStatusEventHandler(ref StatusNotifyHandler ehBase,
            StatusNotifyHandler ehAdd)
        {
            // Status counterpart of AddToReadEventHandler, with the same four null cases, guarded
            // by the status lock.
            lock (m_AccessStatusNotification)
            {
                if ((ehBase == null) && (ehAdd == null))
                {
                    return;
                }
                else if ((ehBase == null) && (ehAdd != null))
                {
                    ehBase = ehAdd;
                }
                else if ((ehBase != null) && (ehAdd != null))
                {
                    // Ensure the event handler hasn't already been added before you add it.
                    foreach (StatusNotifyHandler existingDelegate in ehBase.GetInvocationList())
                    {
                        // Equality by target and method keeps a handler from being combined twice.
                        if (ehAdd == existingDelegate)
                        {
                            //Delegate already exists. You don't need to register the event trigger again.
                            return;
                        }
                    }

                    ehBase = (StatusNotifyHandler)Delegate.Combine(ehBase, ehAdd);
                }
                else if ((ehBase != null) && (ehAdd == null))
                {
                    // A null add clears every status handler.
                    foreach (StatusNotifyHandler existingDelegate in ehBase.GetInvocationList())
                    {
                        ehBase = (StatusNotifyHandler)Delegate.Remove(ehBase, existingDelegate);
                    }
                }
            }
        }

        /// <summary>
        /// Remove to status event handler.
        /// </summary>
        /// <param name="ehBase">Represents event handler.</param>
        /// <param name="ehRemove">Represents event handler.</param>
        private void RemoveFromStatusEventHandler(ref StatusNotifyHandler ehBase,
            StatusNotifyHandler ehRemove)
        {
            // Status counterpart of RemoveFromReadEventHandler, guarded by the lock that
            // OnStatusNotify also takes.
            lock (m_AccessStatusNotification)
            {
                if ((ehBase == null) && (ehRemove == null))
                {
                    return;
                }
                else if ((ehBase == null) && (ehRemove != null))
                {
                    return;
                }
                else if ((ehBase != null) && (ehRemove != null))
                {
                    // Removes the matching entry from an array snapshot of the invocation list.
                    foreach (StatusNotifyHandler existingDelegate in ehBase.GetInvocationList())
                    {
                        if (ehRemove == existingDelegate)
                        {
                            ehBase = (StatusNotifyHandler)Delegate.Remove(ehBase, existingDelegate);
                        }
                    }
                }
                else if ((ehBase != null) && (ehRemove == null))
                {
                    // A null remove clears all status handlers.
                    foreach (StatusNotifyHandler existingDelegate in ehBase.GetInvocationList())
                    {
                        ehBase = (StatusNotifyHandler)Delegate.Remove(ehBase, existingDelegate);
                    }
                }
            }
        }

        /// <summary>
        /// Raises READ_NOTIFY_EVENT.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        private void OnReadNotify(ReadEventArgs e)
        {
            // Any exception from a handler is swallowed. In a multicast call, handlers after the
            // one that threw are not called for this event.
            try
            {
                // Invoking under the lock means handlers cannot be added or removed halfway
                // through a notification.
                lock (m_AccessReadNotification)
                {
                    if (m_eReadNotify != null)
                    {
                        if (e != null)
                        {
                            m_eReadNotify(this, e);
                        }
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Raises STATUS_NOTIFY_EVENT.
        /// </summary>
        /// <param name="e">Event arguments</param>
        private void OnStatusNotify(StatusEventArgs e)
        {
            // As in OnReadNotify, exceptions are swallowed and the remaining handlers in the list
            // are skipped for that event.
            try
            {
                // The poller holds this lock while status handlers run, so attaching or removing a
                // status handler blocks until they finish.
                lock (m_AccessStatusNotification)
                {
                    if (m_eStatusNotify != null)
                    {
                        if (e != null)
                        {
                            m_eStatusNotify(this, e);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion /* Event handlers */

        /// <summary>
        /// Enable or disable notification for trigger event.
        /// </summary>		
        public override bool NotifyHandheldTriggerEvent
        {
            // Each Notify property adds to the shared status count when its flag turns on and
            // subtracts when it turns off. Setting the value the flag already has leaves the
            // count as it is.
            set
            {
                if (value)
                {
                    m_nStatusEventHandlersAdded += m_bNotifyHandheldEvent ? 0 : 1;
                    // Called even when the flag is already on. AddToRegisteredEventList ignores
                    // the duplicate type and the sweep skips registered entries, so nothing is
                    // registered twice.
                    RegisterForNotification(EVENT_TYPE.HANDHELD_TRIGGER_EVENT);
                }
                else
                {
                    // Only a flag that was on is taken off the count, so it cannot go below zero.
                    m_nStatusEventHandlersAdded -= m_bNotifyHandheldEvent ? 1 : 0;
                    // The count is lowered before this call, so UnRegisterForNotification sees the
                    // new total when it decides whether to stop the poller.
                    UnRegisterForNotification(EVENT_TYPE.HANDHELD_TRIGGER_EVENT);
                }
                // The flag is stored only after the reader call returns. If
                // RegisterForNotification throws, the count has already been raised while the flag
                // keeps its old value.
                m_bNotifyHandheldEvent = value;
            }
            get
            {
                return m_bNotifyHandheldEvent;
            }
        }

        /// <summary>
        /// Enable or disable notification for GPI event.
        /// </summary>		
        public override bool NotifyGPIEvent
        {
            set
            {
                if (value)
                {
                    // Raises the shared count only when GPI notification was off. Registration
                    // then adds a GPI_EVENT entry and starts the poller if none is running.
                    m_nStatusEventHandlersAdded += m_bNotifyGPIEvent ? 0 : 1;
                    RegisterForNotification(EVENT_TYPE.GPI_EVENT);
                }
                else
                {
                    // Lowers the count before deregistering, so the poller stop check sees the
                    // updated total.
                    m_nStatusEventHandlersAdded -= m_bNotifyGPIEvent ? 1 : 0;
                    UnRegisterForNotification(EVENT_TYPE.GPI_EVENT);
                }
                m_bNotifyGPIEvent = value;
            }
            get
            {
                return m_bNotifyGPIEvent;
            }
        }

        /// <summary>
        /// Enable or disable notification for buffer full warining.
        /// </summary>		
        public override bool NotifyBufferFullWarningEvent
        {
            set
            {
                if (value)
                {
                    // Same pattern as the other Notify setters, applied to
                    // BUFFER_FULL_WARNING_EVENT.
                    m_nStatusEventHandlersAdded += m_bNotifyBufferFullWarningEvent ? 0 : 1;
                    RegisterForNotification(EVENT_TYPE.BUFFER_FULL_WARNING_EVENT);
                }
                else
                {
                    m_nStatusEventHandlersAdded -= m_bNotifyBufferFullWarningEvent ? 1 : 0;
                    UnRegisterForNotification(EVENT_TYPE.BUFFER_FULL_WARNING_EVENT);
                }

                m_bNotifyBufferFullWarningEvent = value;
            }

            get
            {
                return m_bNotifyBufferFullWarningEvent;
            }
        }

        /// <summary>
        /// Enable or disable notification for buffer full event.
        /// </summary>
        public override bool NotifyBufferFullEvent
        {
            set
            {
                if (value)
                {
                    // Same pattern, applied to BUFFER_FULL_EVENT.
                    m_nStatusEventHandlersAdded += m_bNotifyBufferFullEvent ? 0 : 1;
                    RegisterForNotification(EVENT_TYPE.BUFFER_FULL_EVENT);
                }
                else
                {
                    m_nStatusEventHandlersAdded -= m_bNotifyBufferFullEvent ? 1 : 0;
                    UnRegisterForNotification(EVENT_TYPE.BUFFER_FULL_EVENT);
                }
                m_bNotifyBufferFullEvent = value;
            }
            get
            {
                return m_bNotifyBufferFullEvent;
            }
        }

        /// <summary>
        /// Enable or disable notification for antenna event.
        /// </summary>		
        public override bool NotifyAntennaEvent
        {
            set
            {
                if (value)
                {
                    // Once registered, antenna events reach subscribers through the draining loop
                    // in MonitorPixieEvets.
                    m_nStatusEventHandlersAdded += m_bNotifyAntennaEvent ? 0 : 1;
                    RegisterForNotification(EVENT_TYPE.ANTENNA_EVENT);
                }
                else
                {
                    m_nStatusEventHandlersAdded -= m_bNotifyAntennaEvent ? 1 : 0;
                    UnRegisterForNotification(EVENT_TYPE.ANTENNA_EVENT);
                }
                m_bNotifyAntennaEvent = value;
            }
            get
            {
                return m_bNotifyAntennaEvent;
            }
        }

        /// <summary>
        /// Enable or disable notification for inventory start event.
        /// </summary>		
        public override bool NotifyInventoryStartEvent
        {
            set
            {
                if (value)
                {
                    // Same pattern for INVENTORY_START_EVENT; the poller reports it with no
                    // payload.
                    m_nStatusEventHandlersAdded += m_bNotifyInventoryStartEvent ? 0 : 1;
                    RegisterForNotification(EVENT_TYPE.INVENTORY_START_EVENT);
                }
                else
                {
                    m_nStatusEventHandlersAdded -= m_bNotifyInventoryStartEvent ? 1 : 0;
                    UnRegisterForNotification(EVENT_TYPE.INVENTORY_START_EVENT);
                }
                m_bNotifyInventoryStartEvent = value;
            }
            get
            {
                return m_bNotifyInventoryStartEvent;
            }
        }

        /// <summary>
        /// Enable or disable notification for inventory stop event.
        /// </summary>		
        public override bool NotifyInventoryStopEvent
        {
            set
            {
                if (value)
                {
                    // Same pattern for INVENTORY_STOP_EVENT.
                    m_nStatusEventHandlersAdded += m_bNotifyInventoryStopEvent ? 0 : 1;
                    RegisterForNotification(EVENT_TYPE.INVENTORY_STOP_EVENT);
                }
                else
                {
                    m_nStatusEventHandlersAdded -= m_bNotifyInventoryStopEvent ? 1 : 0;
                    UnRegisterForNotification(EVENT_TYPE.INVENTORY_STOP_EVENT);
                }
                m_bNotifyInventoryStopEvent = value;
            }
            get
            {
                return m_bNotifyInventoryStopEvent;
            }
        }

        /// <summary>
        /// Enable or disable notification for RF survey start event.
        /// </summary>		
        public override bool NotifyRFSurveyStartEvent
        {
            set
            {
                if (value)
                {
                    // Same pattern for RF_SURVEY_START_EVENT.
                    m_nStatusEventHandlersAdded += m_bNotifyRFSurveyStartEvent ? 0 : 1;
                    RegisterForNotification(EVENT_TYPE.RF_SURVEY_START_EVENT);
                }
                else
                {
                    m_nStatusEventHandlersAdded -= m_bNotifyRFSurveyStartEvent ? 1 : 0;
                    UnRegisterForNotification(EVENT_TYPE.RF_SURVEY_START_EVENT);
                }
                m_bNotifyRFSurveyStartEvent = value;
            }
            get
            {
                return m_bNotifyRFSurveyStartEvent;
            }
        }

        /// <summary>
        /// Enable or disable notification for RF survey stop event.
        /// </summary>		
        public override bool NotifyRFSurveyStopEvent
        {
            set
            {
                if (value)
                {
                    // Same pattern for RF_SURVEY_STOP_EVENT.
                    m_nStatusEventHandlersAdded += m_bNotifyRFSurveyStopEvent ? 0 : 1;
                    RegisterForNotification(EVENT_TYPE.RF_SURVEY_STOP_EVENT);
                }
                else
                {
                    m_nStatusEventHandlersAdded -= m_bNotifyRFSurveyStopEvent ? 1 : 0;
                    UnRegisterForNotification(EVENT_TYPE.RF_SURVEY_STOP_EVENT);
                }
                m_bNotifyRFSurveyStopEvent = value;
            }
            get
            {
                return m_bNotifyRFSurveyStopEvent;
            }
        }

        /// <summary>
        /// Enable or disable notification for access start event.
        /// </summary>		
        public override bool NotifyAccessStartEvent
        {
            set
            {
                if (value == true)
                {
                    // Same pattern for ACCESS_START_EVENT.
                    m_nStatusEventHandlersAdded += m_bNotifyAccessStartEvent ? 0 : 1;
                    RegisterForNotification(EVENT_TYPE.ACCESS_START_EVENT);
                }
                else
                {
                    m_nStatusEventHandlersAdded -= m_bNotifyAccessStartEvent ? 1 : 0;
                    UnRegisterForNotification(EVENT_TYPE.ACCESS_START_EVENT);
                }
                m_bNotifyAccessStartEvent = value;
            }
            get
            {
                return m_bNotifyAccessStartEvent;
            }
        }

        /// <summary>
        /// Enable or disable notification for EAS alarm event.
        /// </summary>	
        public override bool NotifyEASAlarmEvent
        {
            set
            {
                if (value == true)
                {
                    // Same pattern for NXP_EAS_ALARM_EVENT. The poller's case for this type raises
                    // nothing.
                    m_nStatusEventHandlersAdded += m_bNotifyEASAlarmEvent ? 0 : 1;
                    RegisterForNotification(EVENT_TYPE.NXP_EAS_ALARM_EVENT);
                }
                else
                {
                    m_nStatusEventHandlersAdded -= m_bNotifyEASAlarmEvent ? 1 : 0;
                    UnRegisterForNotification(EVENT_TYPE.NXP_EAS_ALARM_EVENT);
                }
                m_bNotifyEASAlarmEvent = value;
            }
            get
            {
                return m_bNotifyEASAlarmEvent;
            }
        }

        /// <summary>
        /// Enable or disable notification for debug events.
        /// </summary>	
        public override bool NotifyDebugInfoEvent
        {
            set
            {
                if (value)
                {
                    // Same pattern for DEBUG_INFO_EVENT. The poller's case for this type raises
                    // nothing.
                    m_nStatusEventHandlersAdded += m_bNotifyDebugInfoEvent ? 0 : 1;
                    RegisterForNotification(EVENT_TYPE.DEBUG_INFO_EVENT);
                }
                else
                {
                    m_nStatusEventHandlersAdded -= m_bNotifyDebugInfoEvent ? 1 : 0;
                    UnRegisterForNotification(EVENT_TYPE.DEBUG_INFO_EVENT);
                }
                m_bNotifyDebugInfoEvent = value;
            }
            get
            {
                return m_bNotifyDebugInfoEvent;
            }
        }

        /// <summary>
        /// Enable or disable notification for access stop event.
        /// </summary>		
        public override bool NotifyAccessStopEvent
        {
            set
            {
                if (value)
                {
                    // Same pattern for ACCESS_STOP_EVENT.
                    m_nStatusEventHandlersAdded += m_bNotifyAccessStopEvent ? 0 : 1;
                    RegisterForNotification(EVENT_TYPE.ACCESS_STOP_EVENT);
                }
                else
                {
                    m_nStatusEventHandlersAdded -= m_bNotifyAccessStopEvent ? 1 : 0;
                    UnRegisterForNotification(EVENT_TYPE.ACCESS_STOP_EVENT);
                }
                m_bNotifyAccessStopEvent = value;
            }
            get
            {
                return m_bNotifyAccessStopEvent;
            }
        }

        /// <summary>
        ///  Enable or disable notification for reader exception event.
        /// </summary>		
        public override bool NotifyReaderExceptionEvent
        {
            set
            {
                if (value)
                {
                    // Same pattern for READER_EXCEPTION_EVENT. The poller's case for this type
                    // raises nothing.
                    m_nStatusEventHandlersAdded += m_bNotifyReaderExceptionEvent ? 0 : 1;
                    RegisterForNotification(EVENT_TYPE.READER_EXCEPTION_EVENT);
                }
                else
                {
                    m_nStatusEventHandlersAdded -= m_bNotifyReaderExceptionEvent ? 1 : 0;
                    UnRegisterForNotification(EVENT_TYPE.READER_EXCEPTION_EVENT);
                }
                m_bNotifyReaderExceptionEvent = value;
            }
            get
            {
                return m_bNotifyReaderExceptionEvent;
            }
        }

        /// <summary>
        /// Enable or disable notification for disconnection event.
        /// </summary>		
        public override bool NotifyReaderDisconnectEvent
        {
            set
            {
                if (value)
                {
                    // Once registered, a disconnection is reported as CONNECTION_LOST data built
                    // by the poller.
                    m_nStatusEventHandlersAdded += m_bNotifyReaderDisconnectEvent ? 0 : 1;
                    RegisterForNotification(EVENT_TYPE.DISCONNECTION_EVENT);
                }
                else
                {
                    m_nStatusEventHandlersAdded -= m_bNotifyReaderDisconnectEvent ? 1 : 0;
                    UnRegisterForNotification(EVENT_TYPE.DISCONNECTION_EVENT);
                }
                m_bNotifyReaderDisconnectEvent = value;
            }
            get
            {
                return m_bNotifyReaderDisconnectEvent;
            }
        }

        /// <summary>
        /// Represents of attach tag data with read event is enabled or disabled
        /// </summary>
        public override bool AttachTagDataWithReadEvent
        {
            set
            {
                // Only the flag is stored; no registration changes. The poller reads it at each
                // tag-read event.
                m_bAttachTagDataWithReadEvent = value;
            }
            get
            {
                return m_bAttachTagDataWithReadEvent;
            }
        }

        /// <summary>
        /// Represents of attach RFSurvey data with read event is enabled or disabled
        /// </summary>
        public override bool AttachRFSurveyDataWithReadEvent
        {
            set
            {
                m_bAttachRFSurveyDataWithReadEvent = value;
            }
            get
            {
                return m_bAttachRFSurveyDataWithReadEvent;
            }
        }

        /// <summary>
        /// Indicates if thermal temperature alarm event needs to be sent to application
        /// </summary>
        public override bool NotifyTemperatureAlarmEvent
        {
            set
            {
                if (value)
                {
                    // This setter calls registration directly and leaves
                    // m_nStatusEventHandlersAdded unchanged, so the poller stop check in
                    // UnRegisterForNotification counts only the other subscriptions and flags.
                    RegisterForNotification(EVENT_TYPE.TEMPERATURE_ALARM_EVENT);
                }
                else
                {
                    UnRegisterForNotification(EVENT_TYPE.TEMPERATURE_ALARM_EVENT);
                }
                m_bNotifyThermalAlarmEvent = value;
            }
            get
            {
                return m_bNotifyThermalAlarmEvent;
            }
        }

        /// <summary>
        /// represents the host name.
        /// </summary>
        public override string HostName
        {
            get
            {
                // Returns whatever the owner assigned to m_sHostName.
                return this.m_sHostName;
            }
        }

        /// <summary>
        /// Initializes the members.
        /// </summary>
        internal override void Init()
        {
            // Creates the registration list. RegisterForNotification and UnRegisterForNotification
            // both use it, so Init must run before the first subscription.
            m_RegisteredEvents = new List<EventInfo>();
            // Resets the shared status count together with the flags below, so the counts and
            // flags start out matching.
            m_nStatusEventHandlersAdded = 0;
            m_bNotifyHandheldEvent = false;
            m_bNotifyGPIEvent = false;
            m_bNotifyBufferFullWarningEvent = false;
            m_bNotifyAntennaEvent = false;
            m_bNotifyInventoryStartEvent = false;
            m_bNotifyInventoryStopEvent = false;
            m_bNotifyRFSurveyStartEvent = false;
            m_bNotifyRFSurveyStopEvent = false;
            m_bNotifyAccessStartEvent = false;
            m_bNotifyAccessStopEvent = false;
            m_bNotifyReaderDisconnectEvent = false;
            m_bNotifyReaderExceptionEvent = false;
            m_bNotifyThermalAlarmEvent = false;
            m_bAttachTagDataWithReadEvent = false;
        }

        /// <summary>
        /// Stops the poller as StoptMonitorPixieEvents does. The thread leaves its loop only after
        /// its current GetNGEEvents call returns. A later registration, as after a reconnect,
        /// starts a new one.
        /// </summary>
        internal override void Dispose()
        {
            // Only the poller flag is cleared and the 100 ms wait happens. Entries stay in
            // m_RegisteredEvents and remain registered with the reader.
            StoptMonitorPixieEvents();
        }

        /// <summary>
        /// Initialize tag data structure.
        /// </summary>
        /// <param name="pTagDataStruct">represents specified tag data structure.</param>
        internal override void InitTagStorage(ref IntPtr pTagDataStruct)
        {
        }

        /// <summary>
        /// Initializes RF Survey data structure.
        /// </summary>
        /// <param name="pRFSurveyDataStruct">represents specified RF Survey data structure.</param>
        internal override void InitRFSurveyStorage(ref IntPtr pRFSurveyDataStruct)
        {
        }

        private static readonly Zebra.NGE.API.ILogger _logger =
            Zebra.NGE.API.LogManager.GetLogger(typeof(Zebra.NGE.API.NGEApi));
    }
}
