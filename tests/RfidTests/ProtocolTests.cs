/*
 * Checks the binary command protocol end to end. Frames built by BinaryTX pass through an
 * in-memory loopback port and are parsed again by FormatPacketWorker. Other tests cover the CRC,
 * how BinaryRX recovers from an oversized header, a release-version query against a local
 * TcpListener that replies with prepared frames, and that SocketPort and SerialPort write only the
 * byte range they are given.
 */
using System.Net;
using System.Net.Sockets;
using Xunit;
using Zebra.NGE.API;

namespace RfidTests;

public class ProtocolTests
{
    /// <summary>Port whose writes come back as the next read, as the serial port writes whole frames.</summary>
    class LoopbackPort : IPort
    {
        /// <summary>
        /// Each Write enqueues one chunk and Read removes the oldest one, so a frame comes back in
        /// a single read exactly as written; Read returns null once the queue is empty.
        /// </summary>
        readonly Queue<byte[]> chunks = new();
        public int WriteTimeOut { get; set; }
        public int ReadTimeOut { get; set; }
        public bool IsConnected => true;
        public void ProgramPort(int baudrate) { }
        public void Connect() { }
        public void Disconnect() { }
        public void ClearQueue() => chunks.Clear();
        /// <summary>
        /// The range slice copies only bytes offset to offset+datalength-1, so callers can pass a
        /// larger buffer.
        /// </summary>
        public void Write(byte[] data, int offset, int datalength) => chunks.Enqueue(data[offset..(offset + datalength)]);
        public void Write(string txt) { }
        public byte[] Read() => chunks.Count > 0 ? chunks.Dequeue() : null;
    }

    [Fact]
    public void FrameFromWriteCmd_IsParsedBack_AndAWrongCrcIsDropped()
    {
        var port = new LoopbackPort();
        var tx = new BinaryTX(port);
        var worker = new FormatPacketWorker(port);

        // The GET frame for parameter 0x1234 is parsed back as type 0x0802 with the parameter as
        // the two payload bytes 12 34.
        Assert.Equal(NGE_API_STATUS.NGE_API_STATUS_SUCCESS, tx.txGetCMD(0x1234));
        var packet = Assert.Single(worker.ReturnSyncPackets());
        Assert.Equal(0x0802, packet.type);
        Assert.Equal(new byte[] { 0x12, 0x34 }, packet.payload);

        tx.WriteCmd(0x0801, new List<byte> { 0x08, 0x01, 0x00 });
        var frame = port.Read();
        // The 0x0801 frame written by WriteCmd is fed back through the worker, and checkACK must
        // report success for the single packet parsed from it.
        Assert.Equal(NGE_API_STATUS.NGE_API_STATUS_SUCCESS, new NGEUtil().checkACK(1, ParseOne(worker, port, frame)));
        // Flipping all bits of the trailing byte corrupts the frame, and the worker must then
        // return no packet at all.
        frame[^1] ^= 0xFF;
        port.Write(frame, 0, frame.Length);
        Assert.Empty(worker.ReturnSyncPackets());
    }

    /// <summary>
    /// Writes the frame into the loopback and requires that exactly one packet is parsed from it.
    /// </summary>
    static NGE_packet_s ParseOne(FormatPacketWorker worker, LoopbackPort port, byte[] frame)
    {
        port.Write(frame, 0, frame.Length);
        return Assert.Single(worker.ReturnSyncPackets());
    }

    [Fact]
    public void Crc_IsCcittFalse()
    {
        // The check value of CRC-16/CCITT-FALSE over "123456789"; the first two bytes stand for AA AB.
        var data = new byte[] { 0xAA, 0xAB }.Concat("123456789"u8.ToArray()).ToArray();
        // The length 9 covers only the nine ASCII digits, so the two leading bytes are not part of
        // the sum.
        Assert.Equal(0x29B1, new NGEUtil().computeCRC(9, data));
    }

    /// <summary>The frame BinaryTX writes for a command of this type and payload.</summary>
    internal static byte[] Frame(ushort type, params byte[] payload)
    {
        // A fresh port per call means the only chunk queued is this frame.
        var port = new LoopbackPort();
        new BinaryTX(port).WriteCmd(type, payload.ToList());
        return port.Read();
    }

    [Fact]
    public void PacketThread_SkipsAHeaderLongerThan4096_AndQueuesTheFrameBehindIt()
    {
        var port = new LoopbackPort();
        var ack = Frame(0x0801, 0x08, 0x02, 0x00);
        // The bogus header declares length 0xFFFF (65535, over 4096), so the receiver must drop it
        // and resync on the valid ACK frame that follows in the same chunk.
        port.Write(new byte[] { 0xAA, 0xAB, 0x08, 0x01, 0xFF, 0xFF }.Concat(ack).ToArray(), 0, 6 + ack.Length);
        var rx = new BinaryRX(port);
        try
        {
            // The null-conditional turns a missing packet into null, which fails the comparison
            // with 0x0801.
            Assert.Equal((ushort?)0x0801, rx.DequeueNextSyncPacket(DateTime.Now)?.type);
        }
        finally
        {
            // Disposing in finally ends the receiver even when the assertion fails.
            rx.Dispose();
        }
    }

    [Fact]
    public async Task ReleaseVersionProbe_Succeeds_WhenTheAckComesInALaterRead()
    {
        var module = new TcpListener(IPAddress.Loopback, 0);
        module.Start();
        try
        {
            var answer = Task.Run(() =>
            {
                using var peer = module.AcceptTcpClient();
                var stream = peer.GetStream();
                stream.ReadTimeout = 2000;
                // The stop (8 bytes), then the GET of parameter 1 (10 bytes).
                var received = new byte[18];
                // A stream read can return fewer bytes than asked for, so the loop keeps reading
                // until all 18 bytes are in.
                for (int n = 0; n < received.Length; n += stream.Read(received, n, received.Length - n)) { }
                // The 0x0811 reply and the 0x0801 ACK go out 100 ms apart, so the client has to
                // keep reading past its first read to see the ACK.
                stream.Write(Frame(0x0811, 0x00, 0x01, 0x02, 0x05, 0x07, 0x00));
                Thread.Sleep(100);
                stream.Write(Frame(0x0801, 0x08, 0x02, 0x00));
                // Keeps the connection open so the client is not cut off before it has read both
                // frames.
                Thread.Sleep(500);
            });
            // The listener was bound to port 0, so the OS chose a free port, which is read back
            // from LocalEndpoint.
            var api = new NGEApi("127.0.0.1", ((IPEndPoint)module.LocalEndpoint).Port, 2000);
            Assert.Equal(NGE_API_STATUS.NGE_API_STATUS_SUCCESS, api.GetReleaseVersion());
            await answer;
        }
        finally
        {
            module.Stop();
        }
    }

    [Fact]
    public void SocketPort_WritesTheGivenRange_AndReadReturnsOnlyTheBytesReceived()
    {
        var module = new TcpListener(IPAddress.Loopback, 0);
        module.Start();
        try
        {
            var port = new SocketPort("127.0.0.1", ((IPEndPoint)module.LocalEndpoint).Port, 2000);
            port.Connect();
            using var peer = module.AcceptTcpClient();
            var stream = peer.GetStream();
            stream.ReadTimeout = 2000;
            // Offset 1 and count 3 should put exactly the bytes 2, 3, 4 on the wire.
            port.Write(new byte[] { 1, 2, 3, 4, 5 }, 1, 3);
            var received = new byte[5];
            Assert.Equal(3, stream.Read(received, 0, 5));
            Assert.Equal(new byte[] { 2, 3, 4 }, received[..3]);
            stream.Write(new byte[] { 7, 8 });
            byte[] read = null;
            // Read returns null until data arrives, so it is polled up to 100 times, 10 ms apart;
            // the result must be the two bytes received, not a 16-byte buffer.
            for (int i = 0; i < 100 && read == null; i++, Thread.Sleep(10)) read = port.Read(16);
            Assert.Equal(new byte[] { 7, 8 }, read);
            port.Disconnect();
        }
        finally
        {
            module.Stop();
        }
    }

    [Fact]
    public void SerialPort_WritesOnlyTheGivenRange()
    {
        using var run = new ProgramRun();
        var port = new SerialPort(run.Port, 115200);
        port.Connect();
        try
        {
            // A stop, then a GET of parameter 1; only the GET is written, so the GET's reply comes first.
            var stop = Frame(0x0808);
            var get = Frame(0x0802, 0x00, 0x01);
            // Starting at stop.Length skips the stop frame, so only the GET is sent.
            port.Write(stop.Concat(get).ToArray(), stop.Length, get.Length);
            var worker = new FormatPacketWorker(port);
            List<NGE_packet_s> replies = null;
            // Polls the worker up to 100 times until at least one reply has been parsed.
            for (int i = 0; i < 100 && (replies == null || replies.Count == 0); i++) replies = worker.ReturnSyncPackets();
            Assert.Equal(0x0811, replies[0].type);
        }
        finally
        {
            port.Disconnect();
        }
    }
}
