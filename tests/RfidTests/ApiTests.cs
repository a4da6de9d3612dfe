using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using rfid.api;
using Xunit;
using Zebra.NGE.API;

namespace RfidTests;

/// <summary>Library faults no run of the program reaches, driven through the rfid.api classes.</summary>
public class ApiTests
{
    /// <summary>Serial backend whose event poll hands out queued events and notes who polled.</summary>
    class PollBackend : RfidApi4Abstract
    {
        public readonly ConcurrentQueue<NGE_EVENT_TYPE> Queued = new();
        public readonly ConcurrentBag<RFID_EVENT_TYPE> Deregistered = new();
        public readonly ConcurrentDictionary<int, int> Pollers = new();
        public volatile bool BlockNextPoll;
        public readonly ManualResetEventSlim Blocked = new(), Gate = new();

        internal override RFIDResults RegisterEventNotification(IntPtr h, Events.EventInfo e) => RFIDResults.RFID_API_SUCCESS;

        internal override RFIDResults DeregisterEventNotification(IntPtr h, Events.EventInfo e)
        {
            Deregistered.Add(e.m_eEventType);
            return RFIDResults.RFID_API_SUCCESS;
        }

        internal override NGE_EVENT_TYPE GetNGEEvents()
        {
            Pollers[Environment.CurrentManagedThreadId] = 0;
            if (BlockNextPoll)
            {
                BlockNextPoll = false;
                Blocked.Set();
                Gate.Wait();
            }
            Thread.Sleep(5);
            return Queued.TryDequeue(out var e) ? e : NGE_EVENT_TYPE.NO_EVENT_SET;
        }
    }

    static PixieEvents Pixie(PollBackend backend)
    {
        var events = new PixieEvents { m_rfidApi4Abstract = backend };
        events.Init();
        return events;
    }

    /// <summary>Whether the monitor still polls: no poll within 300 ms means it has stopped.</summary>
    static bool Polling(PollBackend backend)
    {
        Thread.Sleep(200);
        backend.Pollers.Clear();
        Thread.Sleep(300);
        return !backend.Pollers.IsEmpty;
    }

    [Fact]
    public void Pixie_LastStatusHandlerRemoved_DeregistersTheStatusTypes_AndStopsPolling()
    {
        var backend = new PollBackend();
        var events = Pixie(backend);
        events.NotifyTemperatureAlarmEvent = true;
        Events.StatusNotifyHandler handler = (s, e) => { };
        events.StatusNotify += handler;
        events.StatusNotify -= handler;
        Assert.Contains(RFID_EVENT_TYPE.TEMPERATURE_ALARM_EVENT, backend.Deregistered);
        Assert.False(Polling(backend));
    }

    [Fact]
    public void Pixie_StatusHandlerAddedAndRemoved_KeepsTheTagReadRegistration()
    {
        var backend = new PollBackend();
        var events = Pixie(backend);
        events.ReadNotify += (s, e) => { };
        Events.StatusNotifyHandler handler = (s, e) => { };
        events.StatusNotify += handler;
        events.StatusNotify -= handler;
        Assert.DoesNotContain(RFID_EVENT_TYPE.TAG_READ_EVENT, backend.Deregistered);
    }

    [Fact]
    public void Pixie_NotifyOffBeforeOn_KeepsTheEventForALaterHandler()
    {
        var backend = new PollBackend();
        var events = Pixie(backend);
        events.NotifyInventoryStartEvent = false;
        events.NotifyInventoryStartEvent = true;
        Events.StatusNotifyHandler first = (s, e) => { };
        events.StatusNotify += first;
        events.StatusNotify -= first;
        var received = new ManualResetEventSlim();
        events.StatusNotify += (s, e) => received.Set();
        backend.Queued.Enqueue(NGE_EVENT_TYPE.INVENTORY_START_EVENT);
        Assert.True(received.Wait(2000));
        Assert.DoesNotContain(RFID_EVENT_TYPE.INVENTORY_START_EVENT, backend.Deregistered);
    }

    [Fact]
    public void Pixie_ResubscribedWhileTheOldPollIsBusy_PollsOnOneThread()
    {
        var backend = new PollBackend();
        var events = Pixie(backend);
        Events.ReadNotifyHandler handler = (s, e) => { };
        events.ReadNotify += handler;
        backend.BlockNextPoll = true;
        Assert.True(backend.Blocked.Wait(2000));
        events.ReadNotify -= handler;
        events.ReadNotify += handler;
        backend.Gate.Set();
        Thread.Sleep(200);
        backend.Pollers.Clear();
        Thread.Sleep(300);
        Assert.Single(backend.Pollers);
    }

    /// <summary>
    /// Network backend with events as wait handles. A tag-read registration gets a handle of its
    /// own; a status entry keeps handle 0, the handle it is keyed by in the table.
    /// </summary>
    class EventBackend : RfidApi4Abstract
    {
        readonly List<ManualResetEvent> handles = new() { new ManualResetEvent(false) };
        public IntPtr TagReadHandle, DeliveryHandle;
        public Action<IntPtr> BeforeReset = h => { };
        public readonly ConcurrentBag<IntPtr[]> Waits = new();

        ManualResetEvent E(IntPtr h) { lock (handles) return handles[(int)h]; }

        public void Signal(IntPtr h) => E(h).Set();

        public bool IsSignalled(IntPtr h) => E(h).WaitOne(0);

        internal override IntPtr rfidUtils_CreateEvent(IntPtr a, int manual, int initial, string name)
        {
            lock (handles)
            {
                handles.Add(new ManualResetEvent(initial != 0));
                return handles.Count - 1;
            }
        }

        internal override void rfidUtils_SetEvent(IntPtr h) => E(h).Set();

        internal override void rfidUtils_ResetEvent(IntPtr h)
        {
            BeforeReset(h);
            E(h).Reset();
        }

        internal override uint rfidUtils_WaitForSingleObject(IntPtr h, uint ms) => E(h).WaitOne((int)ms) ? 0u : 258u;

        internal override uint rfidUtils_WaitForMultipleObjects(uint n, IntPtr[] hs, bool all, uint ms)
        {
            var waited = hs.Take((int)n).ToArray();
            if (ms == uint.MaxValue) DeliveryHandle = waited[1];
            else Waits.Add(waited);
            int i = WaitHandle.WaitAny(waited.Select(E).ToArray(), ms == uint.MaxValue ? -1 : (int)ms);
            return i == WaitHandle.WaitTimeout ? uint.MaxValue : (uint)i;
        }

        internal override RFIDResults RegisterEventNotification(IntPtr h, Events.EventInfo e)
        {
            if (e.m_eEventType == RFID_EVENT_TYPE.TAG_READ_EVENT)
                TagReadHandle = e.m_hEventHandle = rfidUtils_CreateEvent(IntPtr.Zero, 1, 0, null);
            return RFIDResults.RFID_API_SUCCESS;
        }

        internal override RFIDResults DeregisterEventNotification(IntPtr h, Events.EventInfo e) => RFIDResults.RFID_API_SUCCESS;

        internal override RFIDResults GetEventData(IntPtr h, RFID_EVENT_TYPE type, DisconnectionEventData data) => RFIDResults.RFID_API_SUCCESS;
    }

    static CAPIEvents Network(EventBackend backend)
    {
        var events = new CAPIEvents { m_rfidApi4Abstract = backend };
        events.Init();
        events.AttachTagDataWithReadEvent = false;
        return events;
    }

    static void WaitFor(Func<bool> condition)
    {
        for (int i = 0; i < 200 && !condition(); i++) Thread.Sleep(10);
    }

    [Fact]
    public void Network_ReadQueuedWhileTheDeliveryThreadResetsItsWakeUp_IsDelivered()
    {
        var backend = new EventBackend();
        var events = Network(backend);
        int reads = 0;
        events.ReadNotify += (s, e) => Interlocked.Increment(ref reads);
        bool once = false;
        backend.BeforeReset = h =>
        {
            if (h != backend.DeliveryHandle || once) return;
            once = true;
            WaitFor(() => !backend.IsSignalled(backend.TagReadHandle));
            backend.Signal(backend.TagReadHandle);
            WaitFor(() => !backend.IsSignalled(backend.TagReadHandle));
        };
        backend.Signal(backend.TagReadHandle);
        WaitFor(() => reads == 2);
        Assert.Equal(2, reads);
    }

    [Fact]
    public void Network_ReadHandlerAddedWhileTheMonitorHandlesANotification_GetsItsReads()
    {
        var backend = new EventBackend();
        var events = Network(backend);
        int reads = 0;
        bool once = false;
        backend.BeforeReset = h =>
        {
            if (h != IntPtr.Zero || once) return;
            once = true;
            Task.Run(() => events.ReadNotify += (s, e) => Interlocked.Increment(ref reads)).Wait();
        };
        backend.Signal(IntPtr.Zero);
        WaitFor(() => backend.TagReadHandle != IntPtr.Zero && backend.Waits.Any(w => w.Contains(backend.TagReadHandle)));
        backend.Signal(backend.TagReadHandle);
        WaitFor(() => reads == 1);
        Assert.Equal(1, reads);
    }

    [Fact]
    public void Network_ReadHandlerAddedDuringTheDisconnectionEvent_GetsItsReads()
    {
        var backend = new EventBackend();
        var events = Network(backend);
        int reads = 0;
        events.NotifyReaderDisconnectEvent = true;
        events.StatusNotify += (s, e) =>
            Task.Run(() => events.ReadNotify += (s2, e2) => Interlocked.Increment(ref reads)).Wait(1000);
        backend.Signal(IntPtr.Zero);
        WaitFor(() => backend.TagReadHandle != IntPtr.Zero);
        Thread.Sleep(200);
        backend.Signal(backend.TagReadHandle);
        WaitFor(() => reads == 1);
        Assert.Equal(1, reads);
    }

    [Fact]
    public void Network_ReaderNeverConnected_IsFinalizedWithoutACrash()
    {
        new Action(() => new RFIDReader())();
        GC.Collect();
        GC.WaitForPendingFinalizers();
    }

    [Fact]
    public void AntennaConfig_TakesACopyOfThePreFiltersGiven()
    {
        var filters = new AntennaConfig(1).PrefilterList;
        filters.Add(new PreFilters.PreFilter { TagPattern = new byte[] { 0x30 }, TagPatternBitCount = 8 });
        var config = new AntennaConfig(2, filters, null, null);
        Assert.Equal(1, config.PrefilterList.Length);
    }

    [Fact]
    public void Zones_DeleteTheReaderRefuses_Throws()
    {
        Assert.Throws<rfid.api.OperationFailureException>(() => new Zones().Delete(1));
    }

    [Fact]
    public void AcceptConnection_WhenTheApiCannotConnect_ThrowsAndIsNotConnected()
    {
        using var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        using var client = new TcpClient();
        client.Connect((IPEndPoint)listener.LocalEndpoint);
        using var accepted = listener.AcceptSocket();
        var reader = new RFIDReader("127.0.0.1", 0, 0);
        Assert.Throws<rfid.api.OperationFailureException>(() => reader.AcceptConnection(accepted));
        Assert.False(reader.IsConnected);
    }

    [Fact]
    public void Reader_ConnectedAgainAfterDisconnect_ReportsItsStatusEvents()
    {
        using var run = new ProgramRun();
        var reader = new RFIDReader(run.Port, 115200);
        reader.Connect();
        reader.Events.NotifyInventoryStartEvent = true;
        reader.Events.StatusNotify += (s, e) => { };
        reader.Disconnect();
        reader.Connect();
        var started = new ManualResetEventSlim();
        reader.Events.NotifyInventoryStartEvent = true;
        reader.Events.StatusNotify += (s, e) => started.Set();
        reader.Actions.Inventory.Perform(null, null, null);
        Assert.True(started.Wait(2000));
        reader.Actions.Inventory.Stop();
        reader.Disconnect();
    }
}
