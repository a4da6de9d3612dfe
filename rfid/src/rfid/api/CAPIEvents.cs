using System;
using System.Diagnostics;
using System.Collections;
using System.Threading;

namespace rfid.api
{
	/// <summary>
	/// This class handles all periodic notifications from the reader.
	/// </summary>
	public class CAPIEvents : Events
	{
		/// <summary>
		/// Connection state of this object with the reader
		/// </summary>
		internal RfidConnectionState m_RfidConnectionState;

		/// <summary>
		/// To keep track of client event handlers added to the Read Notification event
		/// </summary>
		internal int					m_nReadEventHandlersAdded;

		/// <summary>
		/// To keep track of client event handlers added to the RF Survey Read Notification event
		/// </summary>
		internal int                    m_nRFSurveyEventHandlersAdded;

		/// <summary>
		/// To keep track of client event handlers added to the Status Notification event
		/// </summary>
		internal int					m_nStatusEventHandlersAdded;

		/// <summary>
		/// Indicates if the read Events Monitor thread is started or not
		/// </summary>
		private bool					m_bNotificationsMonitorThread_Running;

		/// <summary>
		/// Indicates if the read Data and Fire Events thread is started or not
		/// </summary>
		private bool					m_bReadDataAndFireEventThread_Running;

		/// <summary>
		/// To stop both event threads if any error happens
		/// </summary>
		private bool					m_bAbortThreads;

		/// <summary>
		/// A queue to store all registered events
		/// </summary>
		private System.Collections.Queue m_ReceivedEvents;

		/// <summary>
		/// To store registered events
		/// </summary>
		private Hashtable				m_RegisteredEvents;


		private readonly object m_AccessRegisteredEvents;
		private readonly object m_AccessReceivedEvents;
		private readonly object m_AccessReadNotification;
		private readonly object m_AccessRFSurveyReadNotification;
		private readonly object m_AccessStatusNotification;


		/// <summary>
		/// Event for cancel and re-wait state triggering
		/// </summary>
		private IntPtr					m_hCancelAndReWaitEvent;

		/// <summary>
		/// Event for thread exit triggering
		/// </summary>
		private IntPtr					m_hAbortWaitEvent;

		/// <summary>
		/// Event for event triggering
		/// </summary>
		private IntPtr					m_hNotifyReadDataAndFireEventThread;

		/// <summary>
		/// Maximum number of milli sec the event threads wait for response from notifications
		/// </summary>
		private const int				MAX_WAIT = 500000; // 500 seconds

		/// <summary>
		/// Event for confirmation of thread exit
		/// </summary>
		private IntPtr					m_hStopThreadsWaitEvent;

		/// <summary>
		/// To handle read notification events (client exposed).
		/// </summary>
		private event ReadNotifyHandler					m_eReadNotify;

		private event RFSurveyReadNotifyHandler         m_eRFSurveyNotify;

		/// <summary>
		/// To handle status notification events (client exposed).
		/// </summary>
		private event StatusNotifyHandler				m_eStatusNotify;

		public delegate void RFSurveyReadNotifyHandler(object sender, RFSurveyEventArgs e);

		#region variables for Events object
		/// <summary>
		/// To check whether the client has subscribed for notification.  This
		/// variable is NOT used to inform the reader of BufferFull event.
		/// </summary>
		private bool					m_bNotifyHandheldEvent;

		/// <summary>
		/// To check whether the client has subscribed for notification.  This
		/// variable is NOT used to inform the reader of BufferFull event.
		/// </summary>
		private bool					m_bNotifyGPIEvent;

		/// <summary>
		/// To check whether the client has subscribed for notification.  This
		/// variable is NOT used to inform the reader of BufferFull event.
		/// </summary>
		private bool					m_bNotifyBufferFullWarningEvent;

		/// <summary>
		/// To check whether the client has subscribed for notification.  This
		/// variable is NOT used to inform the reader of BufferFull event.
		/// </summary>
		private bool					m_bNotifyBufferFullEvent;

		/// <summary>
		/// To check whether the client has subscribed for notification.  This
		/// variable is NOT used to inform the reader of BufferFull event.
		/// </summary>
		private bool					m_bNotifyAntennaEvent;

		/// <summary>
		/// To check whether the client has subscribed for notification.  This
		/// variable is NOT used to inform the reader of BufferFull event.
		/// </summary>
		private bool					m_bNotifyInventoryStartEvent;

		/// <summary>
		/// To check whether the client has subscribed for notification.  This
		/// variable is NOT used to inform the reader of BufferFull event.
		/// </summary>
		private bool					m_bNotifyInventoryStopEvent;

		/// <summary>
		/// To check whether the client has subscribed for notification.  This
		/// variable is NOT used to inform the reader of BufferFull event.
		/// </summary>
		private bool                    m_bNotifyRFSurveyStartEvent;

		/// <summary>
		/// To check whether the client has subscribed for notification.  This
		/// variable is NOT used to inform the reader of BufferFull event.
		/// </summary>
		private bool                    m_bNotifyRFSurveyStopEvent;

		/// <summary>
		/// To check whether the client has subscribed for notification.  This
		/// variable is NOT used to inform the reader of BufferFull event.
		/// </summary>
		private bool					m_bNotifyAccessStartEvent;

		/// <summary>
		/// To check whether the client has subscribed for notification.  This
		/// variable is NOT used to inform the reader of BufferFull event.
		/// </summary>
		private bool					m_bNotifyAccessStopEvent;

		/// <summary>
		/// To check whether the client has subscribed for notification.  This
		/// variable is NOT used to inform the reader of BufferFull event.
		/// </summary>
		private bool					m_bNotifyReaderDisconnectEvent;

		/// <summary>
		/// To check whether the client has subscribed for notification.  This
		/// variable is NOT used to inform the reader of BufferFull event.
		/// </summary>
		private bool					m_bNotifyReaderExceptionEvent;

		/// <summary>
		/// To check whether the client has subscribed for notification.  This
		/// variable is NOT used to inform the reader of BufferFull event.
		/// </summary>
		private bool					m_bNotifyEASAlarmEvent;

		/// <summary>
		/// To check whether the client has subscribed for notification.  This
		/// variable is NOT used to inform the reader of BufferFull event.
		/// </summary>
		private bool					m_bAttachTagDataWithReadEvent;

		/// <summary>
		/// To check whether the client has subscribed for notification.  This
		/// variable is NOT used to inform the reader of BufferFull event.
		/// </summary>
		private bool                    m_bAttachRFSurveyDataWithReadEvent;

		/// <summary>
		/// To check whether the client has subscribed for notification.  This
		/// variable is NOT used to inform the reader of BufferFull event.
		/// </summary>
		private bool					m_bNotifyDebugInfoEvent;

		/// <summary>
		/// To check whether the client has subscribed for notification.  This
		/// variable is NOT used to inform the reader of BufferFull event.
		/// </summary>
		private bool					m_bNotifyThermalAlarmEvent;
		#endregion

		/// <summary>
		/// Storage for tag data
		/// </summary>
		internal IntPtr					m_pTagDataStruct;

		/// <summary>
		/// Storage for RF survey data
		/// </summary>
		internal IntPtr					m_pRFSurveyDataStruct;

		/// <summary>
		/// The reader handle is passed to every registration and data-fetch call in this class.
		/// </summary>
		internal override IntPtr m_hReaderHandle { get; set; }

		internal override string m_sHostName { get; set; }

		internal override RfidApi4Abstract m_rfidApi4Abstract { get; set; }

		internal override bool m_IsUTCClockSupported { get; set; }

		/// <summary>
		/// Constructor
		/// </summary>
		internal CAPIEvents()
		{
			m_AccessRegisteredEvents = new object();
			m_AccessReceivedEvents = new object();
			m_AccessReadNotification = new object();
			m_AccessRFSurveyReadNotification = new object();
			m_AccessStatusNotification = new object();
			// The table exists from construction, so the finalizer of an object never connected
			// (Init not run) finds it empty.
			m_RegisteredEvents = new Hashtable();
		}

		internal override RfidConnectionState RfidConnectionState
		{
			get{ return m_RfidConnectionState;}
			set{ m_RfidConnectionState = value;}
		}

		/// <summary>
		/// Initializes all variables and creates events to be used with the reader
		/// </summary>
		internal override void Init()
		{
			m_bReadDataAndFireEventThread_Running = false;
			m_bNotificationsMonitorThread_Running = false;
			m_bAbortThreads = false;
			m_RegisteredEvents = new Hashtable();
			m_ReceivedEvents = new System.Collections.Queue();
			m_hCancelAndReWaitEvent = System.IntPtr.Zero;
			m_hAbortWaitEvent = System.IntPtr.Zero;
			m_hStopThreadsWaitEvent = System.IntPtr.Zero;
			m_hNotifyReadDataAndFireEventThread = System.IntPtr.Zero;


			m_nReadEventHandlersAdded = 0;
			m_nRFSurveyEventHandlersAdded = 0;
			m_nStatusEventHandlersAdded = 0;

			// These events are only ever cleared by explicit ResetEvent calls throughout this
			// class, so they must stay signalled until reset.
			m_hAbortWaitEvent = m_rfidApi4Abstract.rfidUtils_CreateEvent(IntPtr.Zero, 1, 0, null);
			m_hCancelAndReWaitEvent = m_rfidApi4Abstract.rfidUtils_CreateEvent(IntPtr.Zero, 1, 0, null);
			m_hStopThreadsWaitEvent = m_rfidApi4Abstract.rfidUtils_CreateEvent(IntPtr.Zero, 1, 0, null);
			m_hNotifyReadDataAndFireEventThread = m_rfidApi4Abstract.rfidUtils_CreateEvent(IntPtr.Zero, 1, 0, null);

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


			// Tag data is attached by default. Survey data is not, because
			// m_bAttachRFSurveyDataWithReadEvent is not set here.
			m_bAttachTagDataWithReadEvent = true;
			m_pTagDataStruct = (IntPtr)0;
			m_pTagDataStruct = System.IntPtr.Zero;

			m_pRFSurveyDataStruct = (IntPtr)0;
			m_pRFSurveyDataStruct = System.IntPtr.Zero;


			// The disconnection event is registered from the start without notifying the client,
			// so the connection state is tracked even with no subscribers.
			RegisterForNotification(EVENT_TYPE.DISCONNECTION_EVENT, false);
		}

		/// <summary>
		/// Only the pointer is stored here. The caller keeps ownership of the storage it points to.
		/// </summary>
		override internal void InitTagStorage(ref IntPtr pTagDataStruct)
		{
			m_pTagDataStruct = pTagDataStruct;
		}

		override internal void InitRFSurveyStorage(ref IntPtr pRFSurveyDataStruct)
		{
			m_pRFSurveyDataStruct = pRFSurveyDataStruct;
		}

		/// <summary>
		/// Destructor
		/// </summary>
		~CAPIEvents()
		{
			// The threads are stopped before the handles they wait on are closed.
			StopEventThreads();
			foreach(Events.EventInfo eventInfo in m_RegisteredEvents.Values)
			{
				rfidApi4.rfidUtils_CloseHandle(eventInfo.m_hEventHandle);
			}
			m_RegisteredEvents.Clear();
			rfidApi4.rfidUtils_CloseHandle(m_hAbortWaitEvent);
			rfidApi4.rfidUtils_CloseHandle(m_hCancelAndReWaitEvent);
			rfidApi4.rfidUtils_CloseHandle(m_hStopThreadsWaitEvent);
			rfidApi4.rfidUtils_CloseHandle(m_hNotifyReadDataAndFireEventThread);
			Debug.WriteLine("ClassLibrary::CAPIEvents Destructor");
		}
		/// <summary>
		/// This function allows the user to broadcast Host name in the event notification
		/// object.
		/// </summary>
		public override string HostName
		{
			get { return m_sHostName; }
		}
		#region Send read/status notification to client
		/// <summary>
		/// This function broadcast readnotify event.
		/// </summary>
		/// <param name="e">The event data arguments </param>
		void OnReadNotify(ReadEventArgs e)
		{
			try
			{
				// Handlers are invoked under the same lock used for add and remove, so a handler
				// that blocks also blocks subscription changes. An exception from one handler
				// skips the handlers after it and is swallowed.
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
				// lets not bother the users with exceptions here
			}
		}

		void OnRFSurveyNotify(RFSurveyEventArgs e)
		{
			try
			{
				lock (m_AccessRFSurveyReadNotification)
				{
					if (m_eRFSurveyNotify != null)
					{
						if (e != null)
						{
							m_eRFSurveyNotify(this, e);
						}
					}
				}
			}
			catch (Exception)
			{
				// lets not bother the users with exceptions here
			}
		}


		/// <summary>
		/// This function broadcast readnotify event.
		/// </summary>
		/// <param name="e">The event data arguments </param>
		void OnStatusNotify(StatusEventArgs e)
		{
			try
			{
				lock(m_AccessStatusNotification)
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
				// lets not bother the users with exceptions here
			}
		}
		/// <summary>
		/// This function adds a handler into the event
		/// </summary>
		/// <param name="ehBase">Handle to the event to be added</param>
		/// <param name="ehAdd">Handle to the event handler</param>
		private void AddToReadEventHandler(ref ReadNotifyHandler ehBase, ReadNotifyHandler ehAdd)
		{
			lock(m_AccessReadNotification)
			{
				// A null handler with an existing list removes every subscriber. A handler already
				// in the list is not added again.
				if (ehBase == null && ehAdd == null)
				{
					return;
				}
				else if (ehBase == null && ehAdd != null)
				{
					ehBase = ehAdd;
					return;
				}
				else if (ehBase != null && ehAdd != null)
				{
					Delegate[] delArr = ehBase.GetInvocationList();
					foreach (ReadNotifyHandler eh in delArr)
					{
						if (ehAdd == eh) // already subscribed
						{
							return;
						}
					}
					ehBase = (ReadNotifyHandler) System.Delegate.Combine(ehBase, ehAdd);
					return;
				}
				else if (ehBase != null && ehAdd == null)
				{
					// Each element is removed one at a time, which leaves ehBase null once the
					// loop ends.
					foreach (ReadNotifyHandler eh in ehBase.GetInvocationList())
					{
						ehBase = (ReadNotifyHandler) System.Delegate.Remove(ehBase, eh);
					}
				}
			}
		}

		/// <summary>
		/// This function removes a handler from the event
		/// </summary>
		/// <param name="ehBase">Handle to the event to be removed</param>
		/// <param name="ehRemove">Handle to the event handler</param>
		private void RemoveFromReadEventHandler(ref ReadNotifyHandler ehBase, ReadNotifyHandler ehRemove)
		{
			lock(m_AccessReadNotification)
			{
				// Removing a handler that is not subscribed leaves the list unchanged. Passing
				// null removes every subscriber.
				if (ehBase == null && ehRemove == null)
				{
					return;
				}
				else if (ehBase == null && ehRemove != null)
				{
					return;
				}
				else if (ehBase != null && ehRemove != null)
				{
					foreach (ReadNotifyHandler eh in ehBase.GetInvocationList())
					{
						if (ehRemove == eh)
						{
							ehBase = (ReadNotifyHandler) System.Delegate.Remove(ehBase, eh);
						}
					}
					return;
				}
				else if (ehBase != null && ehRemove == null)
				{
					foreach (ReadNotifyHandler eh in ehBase.GetInvocationList())
					{
						ehBase = (ReadNotifyHandler) System.Delegate.Remove(ehBase, eh);
					}
				}
			}
		}

		private void AddToRFSurveyReadEventHandler(ref RFSurveyReadNotifyHandler ehBase, RFSurveyReadNotifyHandler ehAdd)
		{
			lock (m_AccessRFSurveyReadNotification)
			{
				if(ehBase == null && ehAdd == null)
				{
					return;
				}
				else if (ehBase == null && ehAdd != null)
				{
					ehBase = ehAdd;
					return;
				}
				else if (ehBase != null && ehAdd != null)
				{
					Delegate[] delArr = ehBase.GetInvocationList();
					foreach (RFSurveyReadNotifyHandler eh in delArr)
					{
						if(ehAdd == eh)
						{
							return;
						}
					}
					ehBase = (RFSurveyReadNotifyHandler)System.Delegate.Combine(ehBase, ehAdd);
					return;
				}
				else if (ehBase != null && ehAdd == null)
				{
					foreach (RFSurveyReadNotifyHandler eh in ehBase.GetInvocationList())
					{
						ehBase = (RFSurveyReadNotifyHandler)System.Delegate.Remove(ehBase, eh);
					}
				}
			}
		}

		private void RemoveFromRFSurveyReadEventHandler(ref RFSurveyReadNotifyHandler ehBase, RFSurveyReadNotifyHandler ehRemove)
		{
			lock (m_AccessRFSurveyReadNotification)
			{
				if (ehBase == null && ehRemove == null)
				{
					return;
				}
				else if (ehBase == null && ehRemove != null)
				{
					return;
				}
				else if (ehBase != null && ehRemove != null)
				{
					foreach (RFSurveyReadNotifyHandler eh in ehBase.GetInvocationList())
					{
						if (ehRemove == eh)
						{
							ehBase = (RFSurveyReadNotifyHandler)System.Delegate.Remove(ehBase, eh);
						}
					}
					return;
				}
				else if (ehBase != null && ehRemove == null)
				{
					foreach (RFSurveyReadNotifyHandler eh in ehBase.GetInvocationList())
					{
						ehBase = (RFSurveyReadNotifyHandler)System.Delegate.Remove(ehBase, eh);
					}
				}
			}
		}

		private void AddToStatusEventHandler(ref StatusNotifyHandler ehBase, StatusNotifyHandler ehAdd)
		{
			lock(m_AccessStatusNotification)
			{
				if (ehBase == null && ehAdd == null)
				{
					return;
				}
				else if (ehBase == null && ehAdd != null)
				{
					ehBase = ehAdd;
					return;
				}
				else if (ehBase != null && ehAdd != null)
				{
					Delegate[] delArr = ehBase.GetInvocationList();
					foreach (StatusNotifyHandler eh in delArr)
					{
						if (ehAdd == eh) // already subscribed
						{
							return;
						}
					}
					ehBase = (StatusNotifyHandler) System.Delegate.Combine(ehBase, ehAdd);
					return;
				}
				else if (ehBase != null && ehAdd == null)
				{
					foreach (StatusNotifyHandler eh in ehBase.GetInvocationList())
					{
						ehBase = (StatusNotifyHandler) System.Delegate.Remove(ehBase, eh);
					}
				}
			}
		}

		private void RemoveFromStatusEventHandler(ref StatusNotifyHandler ehBase, StatusNotifyHandler ehRemove)
		{
			lock(m_AccessStatusNotification)
			{
				if (ehBase == null && ehRemove == null)
				{
					return;
				}
				else if (ehBase == null && ehRemove != null)
				{
					return;
				}
				else if (ehBase != null && ehRemove != null)
				{
					foreach (StatusNotifyHandler eh in ehBase.GetInvocationList())
					{
						if (ehRemove == eh)
						{
							ehBase = (StatusNotifyHandler) System.Delegate.Remove(ehBase, eh);
						}
					}
					return;
				}
				else if (ehBase != null && ehRemove == null)
				{
					foreach (StatusNotifyHandler eh in ehBase.GetInvocationList())
					{
						ehBase = (StatusNotifyHandler) System.Delegate.Remove(ehBase, eh);
					}
				}
			}
		}
		#endregion
		#region Event Udpate/Notification
		/// <summary>
		/// This function is used to inform the listeners about the data received.
		/// The event ReadNotify will invoke all functions that are pointing to it.
		/// </summary>
		override public event ReadNotifyHandler ReadNotify
		{
			add
			{
				AddToReadEventHandler(ref m_eReadNotify, value);
				// The counter, not the delegate list, decides registration. The reader event is
				// registered on the transition to 1 and unregistered on the return to 0.
				m_nReadEventHandlersAdded++;
				if (m_nReadEventHandlersAdded == 1)
				{
					RegisterForNotification(EVENT_TYPE.TAG_READ_EVENT, true);
				}
			}

			remove
			{
				RemoveFromReadEventHandler(ref m_eReadNotify, value);
				// The counter is clamped at zero, so extra removes cannot make it negative.
				if(m_nReadEventHandlersAdded > 0)
				{
					m_nReadEventHandlersAdded--;
				}
				if(m_nReadEventHandlersAdded == 0)
				{
					UnRegisterForNotification(EVENT_TYPE.TAG_READ_EVENT);
				}

			}
		}

		/// <summary>
		/// This function is used to handle the StatusNotification event
		/// </summary>
		override public event StatusNotifyHandler StatusNotify
		{
			add
			{
				AddToStatusEventHandler(ref m_eStatusNotify, value);
				// The status counter works like the read counter. STATUS_EVENT registration
				// registers pending entries and starts the threads.
				m_nStatusEventHandlersAdded++;
				if (m_nStatusEventHandlersAdded == 1)
				{
					RegisterForNotification(EVENT_TYPE.STATUS_EVENT, true);
				}
			}
			remove
			{
				RemoveFromStatusEventHandler(ref m_eStatusNotify, value);
				if(m_nStatusEventHandlersAdded > 0)
				{
					m_nStatusEventHandlersAdded--;
				}
				if(m_nStatusEventHandlersAdded == 0)
				{
					UnRegisterForNotification(EVENT_TYPE.STATUS_EVENT);
				}
			}
		}

		/// <summary>
		///	This function registers an event for notification based on the type of event
		///			required By the user.
		/// </summary>
		/// <param name="eventType">Sets the Event for which the notification
		///	needs to be registered.</param>
		/// <param name="notifyDotNetApp">specifies whether notification should be given to .net layer or not</param>
		/// <returns>"Success" only when all the operations are within range; otherwise "Failure"</returns>
		internal bool RegisterForNotification(EVENT_TYPE eventType, bool notifyDotNetApp)
		{
			RFID_EVENT_TYPE rfidEventType;

			// Tag-read and survey registrations always create a new entry. Calling this twice for
			// the same type adds a second handle to the table.
			if(eventType == EVENT_TYPE.TAG_READ_EVENT)
			{
				rfidEventType = ConvertToRFIDEventTypeEnum(eventType);
				EventInfo eventInfo = new EventInfo(m_rfidApi4Abstract);
				eventInfo.m_eEventType = rfidEventType;
				eventInfo.m_bNotifyDotNetApp = notifyDotNetApp;
				eventInfo.m_bNotifyDotNetDll = true;

				// RegisterEvent runs before the Add, because the entry is keyed by the handle that
				// registration fills in.
				RegisterEvent(ref eventInfo);

				lock(m_AccessRegisteredEvents)
				{
					m_RegisteredEvents.Add(eventInfo.m_hEventHandle, eventInfo);
				}

				// Threads start only when a handler has been counted. The add accessor increments
				// the counter before calling this method, so the first subscription starts them.
				if(m_nReadEventHandlersAdded > 0)
				{
					StartEventThreads();
				}
			}
			else if(eventType == EVENT_TYPE.RF_SURVEY_DATA_READ_EVENT)
			{
				rfidEventType = ConvertToRFIDEventTypeEnum(eventType);
				EventInfo eventInfo = new EventInfo(m_rfidApi4Abstract);
				eventInfo.m_eEventType = rfidEventType;
				eventInfo.m_bNotifyDotNetApp = notifyDotNetApp;
				eventInfo.m_bNotifyDotNetDll = true;

				RegisterEvent(ref eventInfo);

				lock (m_AccessRegisteredEvents)
				{
					m_RegisteredEvents.Add(eventInfo.m_hEventHandle, eventInfo);
				}

				if (m_nRFSurveyEventHandlersAdded > 0)
				{
					StartEventThreads();
				}
			}
			else
			{
				lock (m_AccessRegisteredEvents)
				{
					// STATUS_EVENT has no entry of its own. It only registers pending entries and
					// starts the threads.
					if (eventType != EVENT_TYPE.STATUS_EVENT)
					{
						rfidEventType = ConvertToRFIDEventTypeEnum(eventType);

						EventInfo foundEvent;
						bool bFound = false;

						// An existing entry of this type is reused, including the disconnection
						// entry made in Init, instead of adding a duplicate.
						foreach (DictionaryEntry listEntry in m_RegisteredEvents)
						{
							if (((EventInfo)listEntry.Value).m_eEventType == rfidEventType)
							{
								((EventInfo)listEntry.Value).m_bNotifyDotNetDll = true;
								bFound = true;
								foundEvent = (EventInfo)listEntry.Value;
								foundEvent.m_bNotifyDotNetApp = notifyDotNetApp;
							}
						}
						if (bFound == false)
						{
							EventInfo eventInfo = new EventInfo(m_rfidApi4Abstract);
							eventInfo.m_eEventType = rfidEventType;
							eventInfo.m_bNotifyDotNetApp = notifyDotNetApp;
							eventInfo.m_bNotifyDotNetDll = true;

							lock(m_AccessRegisteredEvents)
							{
								m_RegisteredEvents.Add(eventInfo.m_hEventHandle, eventInfo);
							}
						}
					}
					
					// Every entry that is wanted but not yet registered is registered here,
					// including entries whose earlier registration was left pending.
					if (m_RegisteredEvents.Count > 0)
					{
						foreach (DictionaryEntry listEntry in m_RegisteredEvents)
						{
							if (((EventInfo)listEntry.Value).m_bIsRegistered == false && ((EventInfo)listEntry.Value).m_bNotifyDotNetDll == true)
							{
								EventInfo eventInfo = (EventInfo)listEntry.Value;
								RegisterEvent(ref eventInfo);
							}
						}
						StartEventThreads();
					}
				}
			}

			return true;
		}

		/// <summary>
		/// This function is informed of the type of Event from which the user needs to
		/// Unregister for notification.
		/// </summary>
		/// <param name="eventTypes">Sets the Event for which the notification
		///	needs to be registered.</param>
		/// <returns>"Success" only when all the operations are within range; otherwise "Failure"</returns>
		internal bool UnRegisterForNotification(EVENT_TYPE eventTypes)
		{
			try
			{
				RFID_EVENT_TYPE rfidEventType;

				if(eventTypes == EVENT_TYPE.TAG_READ_EVENT)
				{
					rfidEventType = ConvertToRFIDEventTypeEnum(eventTypes);

					lock(m_AccessRegisteredEvents)
					{
						foreach (DictionaryEntry listEntry in m_RegisteredEvents)
						{
							if(((EventInfo)listEntry.Value).m_eEventType == rfidEventType)
							{
								((EventInfo)listEntry.Value).m_bNotifyDotNetApp = false;
								((EventInfo)listEntry.Value).m_bNotifyDotNetDll = false;
								if(((EventInfo)listEntry.Value).m_bIsRegistered == true)
								{
									EventInfo eventInfo = (EventInfo)listEntry.Value;

									UnRegisterEvent(ref eventInfo);
									break;
								}
							}
						}
					}
				}
				else if (eventTypes == EVENT_TYPE.RF_SURVEY_DATA_READ_EVENT)
				{
					rfidEventType = ConvertToRFIDEventTypeEnum(eventTypes);

					lock (m_AccessRegisteredEvents)
					{
						foreach (DictionaryEntry listEntry in m_RegisteredEvents)
						{
							if (((EventInfo)listEntry.Value).m_eEventType == rfidEventType)
							{
								((EventInfo)listEntry.Value).m_bNotifyDotNetApp = false;
								((EventInfo)listEntry.Value).m_bNotifyDotNetDll = false;
								if (((EventInfo)listEntry.Value).m_bIsRegistered == true)
								{
									EventInfo eventInfo = (EventInfo)listEntry.Value;

									UnRegisterEvent(ref eventInfo);
									break;
								}
							}
						}
					}
				}
				else
				{
					lock(m_AccessRegisteredEvents)
					{
						if(eventTypes != EVENT_TYPE.STATUS_EVENT)
						{
							rfidEventType = ConvertToRFIDEventTypeEnum(eventTypes);
							foreach (DictionaryEntry listEntry in m_RegisteredEvents)
							{
								if(rfidEventType == ((EventInfo)listEntry.Value).m_eEventType)
								{
									EventInfo eventInfo = (EventInfo)listEntry.Value;

									eventInfo.m_bNotifyDotNetApp = false;
									eventInfo.m_bNotifyDotNetDll = false;
									
									UnRegisterEvent(ref eventInfo);
									break;
								}
							}
						}
						else //use disregarded since these is no status notification event
						{
							// The status case removes every registered entry, but only when no
							// status handler remains.
							if (m_nStatusEventHandlersAdded == 0)
							{
								// if this was just for disconnection event, unregister all need to do, will happen in close()
								lock(m_AccessRegisteredEvents)
								{
									IDictionaryEnumerator et = m_RegisteredEvents.GetEnumerator();

									// Hack for dot net, why can't it allow for element removal in enum loop
									// this allows us a loop, will revisit if find another solution
									while (et.MoveNext())
									{	
										if ( ((EventInfo)et.Value).m_bIsRegistered)
										{
											EventInfo eventInfo = (EventInfo)et.Value;

											UnRegisterEvent(ref eventInfo);
											// Removing from a Hashtable invalidates its
											// enumerator, so the scan restarts from the beginning
											// after each removal. It ends when a full pass finds
											// nothing left registered.
											et = m_RegisteredEvents.GetEnumerator();
										}
									}
								}
							}
						}
					}
				}
				// The threads are stopped only when no read, survey or status handlers remain.
				// Event-property subscriptions alone do not keep them alive here.
				if (m_nReadEventHandlersAdded == 0 
					&& m_nStatusEventHandlersAdded == 0
					&& m_nRFSurveyEventHandlersAdded == 0)
				{
					StopEventThreads();
				}
				// This is signalled after every change, so the monitor rebuilds its wait list
				// without the removed handles.
				m_rfidApi4Abstract.rfidUtils_SetEvent(m_hCancelAndReWaitEvent);
			}
			catch (Exception)
			{
				// Lets not bother the user
			}
			return true;
		}

		/// <summary>
		/// This function is used to register an event for notification.
		/// </summary>
		/// <param name="eventInfo">Event Information entry found in the event list</param>
		private void RegisterEvent(ref EventInfo eventInfo)
		{
			// Failure throws through ProcessErrorCode before m_bIsRegistered is set, so the entry
			// stays unregistered.
			RFIDResults rfidResults = m_rfidApi4Abstract.RegisterEventNotification(m_hReaderHandle, eventInfo);
			if(rfidResults != RFIDResults.RFID_API_SUCCESS)
			{
				ProcessErrorCode.ThrowException(m_hReaderHandle, "RegisterForNotification", rfidResults, true, m_rfidApi4Abstract);
			}
			eventInfo.m_bIsRegistered = true;
		}

		/// <summary>
		/// This function is used to De-Register an event for notification.
		/// </summary>
		/// <param name="eventInfo">Event Information entry found in the event list</param>
		private void UnRegisterEvent(ref EventInfo eventInfo)
		{
			// After a lost connection or a reader-initiated disconnection, the reader is not asked
			// to deregister. The local entry is still removed and its handle closed.
			if( m_RfidConnectionState != RfidConnectionState.CONNECTION_LOST &&
				m_RfidConnectionState != RfidConnectionState.READER_INITIATED_DISCONNECTION)
			{
				RFIDResults rfidResults = m_rfidApi4Abstract.DeregisterEventNotification(m_hReaderHandle, eventInfo);
				if(rfidResults != RFIDResults.RFID_API_SUCCESS)
				{
					ProcessErrorCode.ThrowException(m_hReaderHandle, "UnRegisterForNotification", rfidResults, true, m_rfidApi4Abstract);
				}
			}
			eventInfo.m_bIsRegistered = false;
			// The entry is removed from the table, so callers iterating m_RegisteredEvents must
			// not continue with the same enumerator afterwards.
			m_RegisteredEvents.Remove(eventInfo.m_hEventHandle);
			m_rfidApi4Abstract.rfidUtils_CloseHandle(eventInfo.m_hEventHandle);
			eventInfo.m_hEventHandle = System.IntPtr.Zero;
		}

		/// <summary>
		/// This function is used to start the thread to wait on a event
		/// </summary>
		internal void StartEventThreads()
		{
			// If the monitor is already running, signalling the rewait event makes it rebuild its
			// handle list to include newly registered events.
			if(m_bNotificationsMonitorThread_Running == false)
			{
				Thread t = new Thread(new ThreadStart(NotificationsMonitorThread));
				t.IsBackground = true;
				t.Start();
				m_bNotificationsMonitorThread_Running = true;
			}
			else
			{
				m_rfidApi4Abstract.rfidUtils_SetEvent(m_hCancelAndReWaitEvent);
			}
			if (m_bReadDataAndFireEventThread_Running == false)
			{
				Thread t = new Thread(new ThreadStart(ReadDataAndFireEventThread));
				t.IsBackground = true;
				t.Start();
				m_bReadDataAndFireEventThread_Running = true;
			}
		}

		/// <summary>
		/// This function is used to stop the thread after wait time for a event
		/// </summary>
		internal void StopEventThreads()
		{
			try
			{
				if(m_bNotificationsMonitorThread_Running == true || m_bReadDataAndFireEventThread_Running == true)
				{
					// Both threads wait on the abort event, which is never reset by them. It stays
					// signalled until the reset below, so each thread sees it.
					m_rfidApi4Abstract.rfidUtils_SetEvent(m_hAbortWaitEvent);
					Thread.Sleep(200);
					// A return value of 0 means the threads confirmed exit within 500 seconds.
					// Only then are the counters zeroed and all notifications unregistered. On
					// timeout, the registrations are left in place.
					if(m_rfidApi4Abstract.rfidUtils_WaitForSingleObject (m_hStopThreadsWaitEvent, MAX_WAIT) == 0)
					{
						m_rfidApi4Abstract.rfidUtils_ResetEvent(m_hStopThreadsWaitEvent);
						m_nReadEventHandlersAdded = 0;
						UnRegisterForNotification(EVENT_TYPE.TAG_READ_EVENT);
						m_nRFSurveyEventHandlersAdded = 0;
						UnRegisterForNotification(EVENT_TYPE.RF_SURVEY_DATA_READ_EVENT);
						m_nStatusEventHandlersAdded = 0;
						UnRegisterForNotification(EVENT_TYPE.STATUS_EVENT);
					}
					// The abort event is reset so that threads started later do not exit
					// immediately.
					m_rfidApi4Abstract.rfidUtils_ResetEvent(m_hAbortWaitEvent);
				}
			}
			catch (Exception)
			{
				// Let's not bother the user
			}
		}

		/// <summary>
		/// The main thread function that monitors for the Event Notification from the reader.
		/// </summary>
		private void NotificationsMonitorThread()
		{

            try
            {
                IntPtr[] NotificationHandles = null;
                UInt32 numHandles = 0;

                while (!m_bAbortThreads)
                {
                    lock (m_AccessRegisteredEvents)
                    {
                        // The rewait event is reset under the table lock only when the handle
                        // list is built, so a table change made after this point signals it again
                        // and forces a rebuild. A later signal is left for the wait below.
                        if (NotificationHandles == null)
                        {
                            m_rfidApi4Abstract.rfidUtils_ResetEvent(m_hCancelAndReWaitEvent);
                            NotificationHandles = InitNotificationWaitHandles(NotificationHandles, ref numHandles);
                        }
                    }

                    // The return value is the index of the signalled handle. Timeout or failure
                    // values are never below the array length, so they fall through and the loop
                    // simply waits again. MAX_WAIT bounds each wait to 500 seconds, so
                    // m_bAbortThreads is re-checked at least that often.
                    uint iStatus = m_rfidApi4Abstract.rfidUtils_WaitForMultipleObjects(numHandles, NotificationHandles, false, MAX_WAIT);
                    if (iStatus < NotificationHandles.Length)
                    {
                        if (iStatus == 0)
                        {
                            m_bAbortThreads = true;
                        }
                        else if (iStatus == 1)
                        {
                            m_rfidApi4Abstract.rfidUtils_ResetEvent(m_hCancelAndReWaitEvent);
                            lock (m_AccessRegisteredEvents)
                            {
                                NotificationHandles = InitNotificationWaitHandles(NotificationHandles, ref numHandles);
                            }
                        }
                        else
                        {
                            // The lock order is received-queue first, then registered-table. Any
                            // other path that takes both locks must use the same order to avoid
                            // deadlock.
                            lock (m_AccessReceivedEvents)
                            {
                                lock (m_AccessRegisteredEvents)
                                {
                                    try
                                    {
                                        // The table is keyed by event handle, so the signalled
                                        // handle maps straight back to its EventInfo. If the entry
                                        // has been removed meanwhile, the cast throws and the
                                        // notification is dropped.
                                        EventInfo eventInfo = (EventInfo)m_RegisteredEvents[NotificationHandles[iStatus]];
                                        m_ReceivedEvents.Enqueue(eventInfo.m_eEventType);
                                        // This wakes the delivery thread. Several notifications
                                        // can be queued for one wake-up, because that thread
                                        // drains the whole queue each time.
                                        m_rfidApi4Abstract.rfidUtils_SetEvent(m_hNotifyReadDataAndFireEventThread);
                                    }
                                    catch(Exception)
                                    {
                                        // this unexpected exception could happen if the last handle in the notification handle 
                                        // list issue happens, but expecting such event.  the M7 reader will fire exception 
                                        // event when running in this condition
                                    }

                                }
                            }
                            // The reader's event is reset outside the locks, after queueing, so
                            // the same signal is not counted twice on the next wait.
                            m_rfidApi4Abstract.rfidUtils_ResetEvent(NotificationHandles[iStatus]);
                        }
                    }
                }
            }
            catch (Exception)
			{
				// Lets not bother the user
			}
			finally
			{
				m_bNotificationsMonitorThread_Running = false;
			}
		}

		/// <summary>
		/// Function initialize the event handles
		/// </summary>
		private IntPtr[] InitNotificationWaitHandles(IntPtr[] Handles, ref UInt32 numHandles)
		{
			// The wait array is laid out as index 0 for the abort event, index 1 for the
			// cancel-and-rewait event, and the registered event handles from index 2. It is sized
			// for every table entry, but only registered ones are filled in and counted. With 3
			// entries of which 2 are registered, the array has length 5 and numHandles is 4.
			Handles = new IntPtr[m_RegisteredEvents.Count + 2];
			Handles[0] = m_hAbortWaitEvent;
			Handles[1] = m_hCancelAndReWaitEvent;
			numHandles = 2;

			// Initialize event handles to registered event handles
			foreach (DictionaryEntry listEntry in m_RegisteredEvents)
			{
				if(((EventInfo)listEntry.Value).m_bIsRegistered == true)
				{
					Handles[numHandles] = ((EventInfo)listEntry.Value).m_hEventHandle;
					numHandles++;
				}
			}
			return Handles;
		}
		/// <summary>
		/// The thread function that reads data and fires event.
		/// </summary>
		private void ReadDataAndFireEventThread()
		{
			try
			{
				IntPtr [] Notifyhandlers  = new IntPtr[2];
				Notifyhandlers[0] = m_hAbortWaitEvent;
				Notifyhandlers[1] = m_hNotifyReadDataAndFireEventThread;
				RFIDResults result;
				

				// The delivery thread also exits once the monitor thread has stopped, since
				// nothing else would feed its queue.
				while(!m_bAbortThreads && m_bNotificationsMonitorThread_Running)
				{
					// This wait uses UInt32.MaxValue, which means it never times out. Only the
					// abort event or a queued notification ends it.
					UInt32 iStatus = m_rfidApi4Abstract.rfidUtils_WaitForMultipleObjects((UInt32)Notifyhandlers.Length, Notifyhandlers, false, UInt32.MaxValue);
					if (iStatus < Notifyhandlers.Length)
					{
						if (iStatus == 0)
						{
							m_bAbortThreads = true;
						}
						else if (iStatus == 1)
						{
							// The wake-up event is reset before the queue is drained. Items queued
							// during or after the drain set it again, so none waits unsignalled.
							m_rfidApi4Abstract.rfidUtils_ResetEvent(m_hNotifyReadDataAndFireEventThread);
							// Count is read without the lock, but only this thread dequeues, so a
							// non-zero count guarantees Dequeue will not find the queue empty.
							while (m_ReceivedEvents.Count > 0)
							{
								RFID_EVENT_TYPE eventType;
								lock (m_AccessReceivedEvents)
								{
									eventType = (RFID_EVENT_TYPE)m_ReceivedEvents.Dequeue();
								}

								switch (eventType)
								{
									case RFID_EVENT_TYPE.TAG_READ_EVENT:
                                        if (m_bAttachTagDataWithReadEvent)
                                        {
					                        TagData[] ResultTagData;

					                        while (true)
					                        {
						                        // Tags are fetched in batches of up to 100 until the
						                        // call returns null, so a single notification can
						                        // deliver any number of reads.
						                        ResultTagData = m_rfidApi4Abstract.GetReadTags(m_hReaderHandle, 100, m_IsUTCClockSupported);

						                        if (ResultTagData != null)
						                        {
							                        for(int i=0; i<ResultTagData.Length; i++)
							                        {
								                        ReadEventData eventData = new ReadEventData(ResultTagData[i]);
								                        OnReadNotify(new ReadEventArgs(eventData));
							                        }
						                         }
						                         else
						                            break;
					                        }
				                        }
                                        else
				                        {
					                        // When tag data is not attached, clients get one event
					                        // with null data per notification and must fetch the
					                        // tags themselves.
					                        OnReadNotify(new ReadEventArgs(new ReadEventData(null)));
				                        }
										break;
									case RFID_EVENT_TYPE.RF_SURVEY_DATA_READ_EVENT:
										if (m_bAttachRFSurveyDataWithReadEvent)
										{
											RFSurveyData[] ResultRFSurveyData;

											while (true)
											{
												ResultRFSurveyData = m_rfidApi4Abstract.GetRFSurveyData(m_hReaderHandle, 100, m_IsUTCClockSupported);

												if (ResultRFSurveyData != null)
												{
													for (int i = 0; i < ResultRFSurveyData.Length; i++)
													{
														RFSurveyEventData eventData = new RFSurveyEventData(ResultRFSurveyData[i]);
														OnRFSurveyNotify(new RFSurveyEventArgs(eventData));
													}
												}
												else
													break;
											}
										}
										else
										{
											OnRFSurveyNotify(new RFSurveyEventArgs(new RFSurveyEventData(null)));
										}
										break;
									case RFID_EVENT_TYPE.ACCESS_START_EVENT:
										{
											StatusEventData statusEventData = new StatusEventData();
											statusEventData.StatusEventType = STATUS_EVENT_TYPE.ACCESS_START_EVENT;
											OnStatusNotify(new StatusEventArgs(statusEventData));
										}
										break;

									case RFID_EVENT_TYPE.ACCESS_STOP_EVENT:
										{
											StatusEventData statusEventData = new StatusEventData();
											statusEventData.StatusEventType = STATUS_EVENT_TYPE.ACCESS_STOP_EVENT;
											OnStatusNotify(new StatusEventArgs(statusEventData));
										}
										break;

									case RFID_EVENT_TYPE.ANTENNA_EVENT:
										// GetEventData is called repeatedly until it fails, so
										// every pending antenna event is delivered. The same
										// pattern is used for the other data-carrying status
										// events below.
										while(true)
										{
											StatusEventData statusEventData = new StatusEventData();
											statusEventData.StatusEventType = STATUS_EVENT_TYPE.ANTENNA_EVENT;

											result = m_rfidApi4Abstract.GetEventData(m_hReaderHandle, eventType, statusEventData.AntennaEventData);

											if (result != RFIDResults.RFID_API_SUCCESS)
											{
												break;
											}

											OnStatusNotify(new StatusEventArgs(statusEventData));
										}
										break;

									case RFID_EVENT_TYPE.BUFFER_FULL_WARNING_EVENT:
										{
											StatusEventData statusEventData = new StatusEventData();
											statusEventData.StatusEventType = STATUS_EVENT_TYPE.BUFFER_FULL_WARNING_EVENT;
											OnStatusNotify(new StatusEventArgs(statusEventData));
										}
										break;

									case RFID_EVENT_TYPE.BUFFER_FULL_EVENT:
										{
											StatusEventData statusEventData = new StatusEventData();
											statusEventData.StatusEventType = STATUS_EVENT_TYPE.BUFFER_FULL_EVENT;
											OnStatusNotify(new StatusEventArgs(statusEventData));
										}
										break;

									case RFID_EVENT_TYPE.GPI_EVENT:
										while(true)
										{
											StatusEventData statusEventData = new StatusEventData();
											statusEventData.StatusEventType = STATUS_EVENT_TYPE.GPI_EVENT;

											result = m_rfidApi4Abstract.GetEventData(m_hReaderHandle, eventType, statusEventData.GPIEventData);
											if (result != RFIDResults.RFID_API_SUCCESS)
											{
												break;
											}

											OnStatusNotify(new StatusEventArgs(statusEventData));
										}
										break;

									case RFID_EVENT_TYPE.HANDHELD_TRIGGER_EVENT:
										while(true)
										{
											StatusEventData statusEventData = new StatusEventData();
											statusEventData.StatusEventType = STATUS_EVENT_TYPE.HANDHELD_TRIGGER_EVENT;

											result = m_rfidApi4Abstract.GetEventData(m_hReaderHandle, eventType, statusEventData.HandheldTriggerEventData);
											if (result != RFIDResults.RFID_API_SUCCESS)
											{
												break;
											}

											OnStatusNotify(new StatusEventArgs(statusEventData));
										}
										break;

									case RFID_EVENT_TYPE.INVENTORY_START_EVENT:
										{
											StatusEventData statusEventData = new StatusEventData();
											statusEventData.StatusEventType = STATUS_EVENT_TYPE.INVENTORY_START_EVENT;
											OnStatusNotify(new StatusEventArgs(statusEventData));
										}
										break;

									case RFID_EVENT_TYPE.INVENTORY_STOP_EVENT:
										{
											StatusEventData statusEventData = new StatusEventData();
											statusEventData.StatusEventType = STATUS_EVENT_TYPE.INVENTORY_STOP_EVENT;
											OnStatusNotify(new StatusEventArgs(statusEventData));
										}
										break;

									case RFID_EVENT_TYPE.RF_SURVEY_START_EVENT:
										{
											StatusEventData statusEventData = new StatusEventData();
											statusEventData.StatusEventType = STATUS_EVENT_TYPE.RFSURVEY_START_EVENT;
											OnStatusNotify(new StatusEventArgs(statusEventData));
										}
										break;

									case RFID_EVENT_TYPE.RF_SURVEY_STOP_EVENT:
										{
											StatusEventData statusEventData = new StatusEventData();
											statusEventData.StatusEventType = STATUS_EVENT_TYPE.RFSURVEY_STOP_EVENT;
											OnStatusNotify(new StatusEventArgs(statusEventData));
										}
										break;
									
									case RFID_EVENT_TYPE.READER_EXCEPTION_EVENT:
										while(true)
										{
											StatusEventData statusEventData = new StatusEventData();
											statusEventData.StatusEventType = STATUS_EVENT_TYPE.READER_EXCEPTION_EVENT;

											result = m_rfidApi4Abstract.GetEventData(m_hReaderHandle, eventType, statusEventData.ReaderExceptionEventData);
											if (result != RFIDResults.RFID_API_SUCCESS)
											{
												break;
											}
											OnStatusNotify(new StatusEventArgs(statusEventData));
										}
										break;

									/* Even though, there may be several disconnection events registered,
									 * only the first one will be retrieved.  There can't be any more since
									 * there is only a need to disconnect once and the client side will
									 * not issue more disconnect.  If connection is lost or reader initiated
									 * disconnection, these two events will be fired at least once.  But
									 * after the first disconnection notification, the reader is already
									 * closed and can't connect to it anymore, so don't expect more than
									 * one more disconnection event.
									 */
									case RFID_EVENT_TYPE.DISCONNECTION_EVENT:
										{
											StatusEventData statusEventData = new StatusEventData();
											statusEventData.StatusEventType = STATUS_EVENT_TYPE.DISCONNECTION_EVENT;

											result = m_rfidApi4Abstract.GetEventData(m_hReaderHandle, eventType, statusEventData.DisconnectionEventData);
											// The connection state is updated before any client is
											// notified, so handlers already see the new state.
											// This happens even when no client has subscribed,
											// because the internal registration made in Init has
											// m_bNotifyDotNetApp false.
											if(result == RFIDResults.RFID_API_SUCCESS)
											{
												DISCONNECTION_EVENT_TYPE disconnectCode = statusEventData.DisconnectionEventData.DisconnectEventInfo;
												switch(disconnectCode)
												{
													case DISCONNECTION_EVENT_TYPE.CONNECTION_LOST:
														m_RfidConnectionState = RfidConnectionState.CONNECTION_LOST;
														break;

													case DISCONNECTION_EVENT_TYPE.READER_EXCEPTION:
														m_RfidConnectionState = RfidConnectionState.READER_EXCEPTION;
														break;

													case DISCONNECTION_EVENT_TYPE.READER_INITIATED_DISCONNECTION:
														m_RfidConnectionState = RfidConnectionState.READER_INITIATED_DISCONNECTION;
														break;
												}

												// The client is notified once for each disconnection
												// entry that has m_bNotifyDotNetApp set. The entry
												// registered in Init only gets that flag after
												// NotifyReaderDisconnectEvent is set to true. The
												// table is copied under its lock, since clients
												// change it from other threads.
												Hashtable registeredEvents;
												lock (m_AccessRegisteredEvents)
												{
													registeredEvents = (Hashtable)m_RegisteredEvents.Clone();
												}
												foreach (DictionaryEntry listEntry in registeredEvents)
												{
													if (((EventInfo)listEntry.Value).m_eEventType == RFID_EVENT_TYPE.DISCONNECTION_EVENT
														&& ((EventInfo)listEntry.Value).m_bNotifyDotNetApp == true)
													{
														OnStatusNotify(new StatusEventArgs(statusEventData));
													}
												}
											}
										}
										break;

									case RFID_EVENT_TYPE.NXP_EAS_ALARM_EVENT:
										while(true)
										{
											StatusEventData statusEventData = new StatusEventData();
											statusEventData.StatusEventType = STATUS_EVENT_TYPE.NXP_EAS_ALARM_EVENT;

											result = m_rfidApi4Abstract.GetEventData(m_hReaderHandle, eventType, statusEventData.NXPEASAlarmEventData);
											if (result != RFIDResults.RFID_API_SUCCESS)
											{
												break;
											}
											OnStatusNotify(new StatusEventArgs(statusEventData));
										}
										break;

									case RFID_EVENT_TYPE.DEBUG_INFO_EVENT:
										while(true)
										{
											StatusEventData statusEventData = new StatusEventData();
											statusEventData.StatusEventType = STATUS_EVENT_TYPE.DEBUG_INFO_EVENT;

											result = m_rfidApi4Abstract.GetEventData(m_hReaderHandle, eventType, statusEventData.DebugInfoEventData);
											if (result != RFIDResults.RFID_API_SUCCESS)
											{
												break;
											}
											OnStatusNotify(new StatusEventArgs(statusEventData));
										}
										break;
									
									case RFID_EVENT_TYPE.TEMPERATURE_ALARM_EVENT:
										while(true)
										{
											StatusEventData statusEventData = new StatusEventData();

											statusEventData.StatusEventType = STATUS_EVENT_TYPE.TEMPERATURE_ALARM_EVENT;

											result = m_rfidApi4Abstract.GetEventData(m_hReaderHandle, eventType, statusEventData.TemperatureAlarmEventData);
											if (result != RFIDResults.RFID_API_SUCCESS)
											{
												break;
											}
											OnStatusNotify(new StatusEventArgs(statusEventData));
										}
										break;
								}
							}
						}
					}
				}
			}
			catch (Exception)
			{
				// Lets not bother the user
			}
			finally
			{
				// The running flag is cleared first, so the monitor loop condition and
				// StartEventThreads both see this thread as gone.
				m_bReadDataAndFireEventThread_Running = false;

				//allow monitor thread to finish
				while(m_bNotificationsMonitorThread_Running == true)
				{
					System.Threading.Thread.Sleep(100);
				}

				m_rfidApi4Abstract.rfidUtils_SetEvent(m_hStopThreadsWaitEvent);
				// The abort flag is cleared last so that a later StartEventThreads can run fresh
				// threads.
				m_bAbortThreads = false;
			}
		}
		#endregion

		#region Events properties
		/// <summary>
		/// This property tells whether the client enabled receiving handheld trigger event 
		/// Default value is false
		/// </summary>
		override public bool NotifyHandheldTriggerEvent
		{
			get
			{
				return m_bNotifyHandheldEvent;
			}
			set
			{
				// The reader registration is made before the stored flag changes, so if
				// registration throws, the flag keeps its old value. The other notification
				// properties below follow the same order.
				if(value == true)
				{
					RegisterForNotification(EVENT_TYPE.HANDHELD_TRIGGER_EVENT, true);
				}
				else
				{
					UnRegisterForNotification(EVENT_TYPE.HANDHELD_TRIGGER_EVENT);
				}
				m_bNotifyHandheldEvent = value;
			}
		}

		/// <summary>
		/// This property tells whether the client enabled receiving notifications on GPI event
		/// Default value is false
		/// </summary>
		override public bool NotifyGPIEvent
		{
			get
			{
				return m_bNotifyGPIEvent;
			}
			set
			{
				if(value == true)
				{
					RegisterForNotification(EVENT_TYPE.GPI_EVENT, true);
				}
				else
				{
					UnRegisterForNotification(EVENT_TYPE.GPI_EVENT);
				}
				m_bNotifyGPIEvent = value;
			}
		}

		/// <summary>
		/// This property tells whether the client enabled receiving notifications on buffer full warning event
		/// This event is available only in dynamic Q mode.
		/// Default value is false
		/// </summary>
		override public bool NotifyBufferFullWarningEvent
		{
			get
			{
				return m_bNotifyBufferFullWarningEvent;
			}
			set
			{
				if(value == true)
				{
					RegisterForNotification(EVENT_TYPE.BUFFER_FULL_WARNING_EVENT, true);
				}
				else
				{
					UnRegisterForNotification(EVENT_TYPE.BUFFER_FULL_WARNING_EVENT);
				}
				m_bNotifyBufferFullWarningEvent = value;
			}
		}

		/// <summary>
		/// This property tells whether the client enabled receiving notifications on buffer full event
		/// This event is available only in dynamic Q mode.
		/// Default value is false
		/// </summary>
		override public bool NotifyBufferFullEvent
		{
			get
			{
				return m_bNotifyBufferFullEvent;
			}
			set
			{
				if(value == true)
				{
					RegisterForNotification(EVENT_TYPE.BUFFER_FULL_EVENT, true);
				}
				else
				{
					UnRegisterForNotification(EVENT_TYPE.BUFFER_FULL_EVENT);
				}
				m_bNotifyBufferFullEvent = value;
			}
		}

		/// <summary>
		/// This property tells whether the client enabled receiving notifications on antenna event
		/// Default value is false
		/// </summary>
		override public bool NotifyAntennaEvent
		{
			get
			{
				return m_bNotifyAntennaEvent;
			}
			set
			{
				if (value == true)
				{
					RegisterForNotification(EVENT_TYPE.ANTENNA_EVENT, true);
				}
				else
				{
					UnRegisterForNotification(EVENT_TYPE.ANTENNA_EVENT);
				}
				m_bNotifyAntennaEvent = value;
			}
		}

		/// <summary>
		/// This property tells whether the client enabled receiving notifications on inventory start event
		/// Default value is false
		/// </summary>
		override public bool NotifyInventoryStartEvent
		{
			get
			{
				return m_bNotifyInventoryStartEvent;
			}
			set
			{
				if(value == true)
				{
					RegisterForNotification(EVENT_TYPE.INVENTORY_START_EVENT, true);
				}
				else
				{
					UnRegisterForNotification(EVENT_TYPE.INVENTORY_START_EVENT);
				}
				m_bNotifyInventoryStartEvent = value;
			}
		}

		/// <summary>
		/// This property tells whether the client enabled receiving notifications on inventory end event
		/// Default value is false
		/// </summary>
		override public bool NotifyInventoryStopEvent
		{
			get
			{
				return m_bNotifyInventoryStopEvent;
			}
			set
			{
				if(value == true)
				{
					RegisterForNotification(EVENT_TYPE.INVENTORY_STOP_EVENT, true);
				}
				else
				{
					UnRegisterForNotification(EVENT_TYPE.INVENTORY_STOP_EVENT);
				}
				m_bNotifyInventoryStopEvent = value;
			}
		}

		/// <summary>
		/// This property tells whether the client enabled receiving notifications on rfsurvey start event
		/// Default value is false
		/// </summary>
		override public bool NotifyRFSurveyStartEvent
		{
			get
			{
				return m_bNotifyRFSurveyStartEvent;
			}
			set
			{
				if (value == true)
				{
					RegisterForNotification(EVENT_TYPE.RF_SURVEY_START_EVENT, true);
				}
				else
				{
					UnRegisterForNotification(EVENT_TYPE.RF_SURVEY_START_EVENT);
				}
				m_bNotifyRFSurveyStartEvent = value;
			}
		}

		/// <summary>
		/// This property tells whether the client enabled receiving notifications on RF survey stop event
		/// Default value is false
		/// </summary>
		override public bool NotifyRFSurveyStopEvent
		{
			get
			{
				return m_bNotifyRFSurveyStopEvent;
			}
			set
			{
				if (value == true)
				{
					RegisterForNotification(EVENT_TYPE.RF_SURVEY_STOP_EVENT, true);
				}
				else
				{
					UnRegisterForNotification(EVENT_TYPE.RF_SURVEY_STOP_EVENT);
				}
				m_bNotifyRFSurveyStopEvent = value;
			}
		}

		/// <summary>
		/// This property tells whether the client enabled receiving notifications on access start event
		/// Default value is false
		/// </summary>
		override public bool NotifyAccessStartEvent
		{
			get
			{
				return m_bNotifyAccessStartEvent;
			}
			set
			{
				if(value == true)
				{
					RegisterForNotification(EVENT_TYPE.ACCESS_START_EVENT, true);
				}
				else
				{
					UnRegisterForNotification(EVENT_TYPE.ACCESS_START_EVENT);
				}
				m_bNotifyAccessStartEvent = value;
			}
		}

		/// <summary>
		/// This property tells whether the client application enabled receiving notifications on EAS alarm event
		/// Default value is false
		/// </summary>
		override public bool NotifyEASAlarmEvent
		{
			get
			{
				return m_bNotifyEASAlarmEvent;
			}
			set
			{
				if(value == true)
				{
					RegisterForNotification(EVENT_TYPE.NXP_EAS_ALARM_EVENT, true);
				}
				else
				{
					UnRegisterForNotification(EVENT_TYPE.NXP_EAS_ALARM_EVENT);
				}
				m_bNotifyEASAlarmEvent = value;
			}
		}

		/// <summary>
		/// This property tells whether the client enabled receiving notifications on debug info event
		/// Default value is false
		/// </summary>
		override public bool NotifyDebugInfoEvent
		{
			get
			{
				return m_bNotifyDebugInfoEvent;
			}
			set
			{
				if (value == true)
				{
					RegisterForNotification(EVENT_TYPE.DEBUG_INFO_EVENT, true);
				}
				else
				{
					UnRegisterForNotification(EVENT_TYPE.DEBUG_INFO_EVENT);
				}
				m_bNotifyDebugInfoEvent = value;
			}
		}

		/// <summary>
		/// This property tells whether the client enabled receiving notifications on access stop event
		/// Default value is false
		/// </summary>
		override public bool NotifyAccessStopEvent
		{
			get
			{
				return m_bNotifyAccessStopEvent;
			}
			set
			{
				if(value == true)
				{
					RegisterForNotification(EVENT_TYPE.ACCESS_STOP_EVENT, true);
				}
				else
				{
					UnRegisterForNotification(EVENT_TYPE.ACCESS_STOP_EVENT);
				}
				m_bNotifyAccessStopEvent = value;
			}
		}

		/// <summary>
		/// This property tells whether the client enabled receiving notifications on reader exception event
		/// Default value is false
		/// </summary>
		override public bool NotifyReaderExceptionEvent
		{
			get
			{
				return m_bNotifyReaderExceptionEvent;
			}
			set
			{
				if(value == true)
				{
					RegisterForNotification(EVENT_TYPE.READER_EXCEPTION_EVENT, true);
				}
				else
				{
					UnRegisterForNotification(EVENT_TYPE.READER_EXCEPTION_EVENT);
				}
				m_bNotifyReaderExceptionEvent = value;
			}
		}

		/// <summary>
		/// This property tells whether the client enabled receiving reader disconnect event
		/// Default value is false
		/// </summary>
		override public bool NotifyReaderDisconnectEvent
		{
			get
			{
				return m_bNotifyReaderDisconnectEvent;
			}
			set
			{
				if(value == true)
				{
					RegisterForNotification(EVENT_TYPE.DISCONNECTION_EVENT, true);
				}
				else
				{
					UnRegisterForNotification(EVENT_TYPE.DISCONNECTION_EVENT);
				}
				m_bNotifyReaderDisconnectEvent = value;
			}
		}

		/// <summary>
		/// This property tells whether initially sends the tag data along with the read event to the client
		/// Default value TRUE
		/// </summary>
		override public bool AttachTagDataWithReadEvent
		{
			get
			{
				return m_bAttachTagDataWithReadEvent;
			}
			set
			{
				// The new value applies to the next tag-read notification the delivery thread
				// handles. It does not change the reader registration.
				m_bAttachTagDataWithReadEvent = value;
			}
		}

		/// <summary>
		/// This property tells whether the RF survey data is sent along with the RF survey read event to the client
		/// </summary>
		override public bool AttachRFSurveyDataWithReadEvent
		{
			get
			{
				return m_bAttachRFSurveyDataWithReadEvent;
			}
			set
			{
				m_bAttachRFSurveyDataWithReadEvent = value;
			}
		}

		/// <summary>
		/// This property tells whether the client enabled receiving notifications on thermal alarm event
		/// Default value is false
		/// </summary>
		override public bool NotifyTemperatureAlarmEvent
		{
			get
			{
				return m_bNotifyThermalAlarmEvent;
			}
			set
			{
				if(value == true)
				{
					RegisterForNotification(EVENT_TYPE.TEMPERATURE_ALARM_EVENT, true);
				}
				else
				{
					UnRegisterForNotification(EVENT_TYPE.TEMPERATURE_ALARM_EVENT);
				}
				m_bNotifyThermalAlarmEvent = value;
			}
		}
		#endregion

		#region EventsComm communication functions

		/// <summary>
		/// This function converts the EVENT_TYPE enum to RFID_EVENT_TYPE enum.
		/// </summary>
		/// <param name="eventTypes">EVENT_TYPE enum to be converted to RFID_EVENT_TYPE enum</param>
		/// <returns>Returns RFID_EVENT_TYPE enum value</returns>
		internal RFID_EVENT_TYPE ConvertToRFIDEventTypeEnum(EVENT_TYPE eventTypes)
		{
			switch(eventTypes)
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

				// Any unlisted value, including STATUS_EVENT, maps to TAG_READ_EVENT. Callers
				// exclude STATUS_EVENT before converting.
				default:
					return RFID_EVENT_TYPE.TAG_READ_EVENT;
			}
		}
		#endregion
	  }
	}
