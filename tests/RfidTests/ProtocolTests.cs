using Xunit;
using Zebra.NGE.API;

namespace RfidTests;

public class ProtocolTests
{
    /// <summary>Port whose writes come back as the next read, as the serial port writes whole frames.</summary>
    class LoopbackPort : IPort
    {
        readonly Queue<byte[]> chunks = new();
        public int WriteTimeOut { get; set; }
        public int ReadTimeOut { get; set; }
        public bool IsConnected => true;
        public void ProgramPort(int baudrate) { }
        public void Connect() { }
        public void Disconnect() { }
        public void ClearQueue() => chunks.Clear();
        public void Write(byte[] data, int offset, int datalength) => chunks.Enqueue((byte[])data.Clone());
        public void Write(string txt) { }
        public byte[] Read() => chunks.Count > 0 ? chunks.Dequeue() : null;
    }

    [Fact]
    public void FrameFromWriteCmd_IsParsedBack_AndAWrongCrcIsDropped()
    {
        var port = new LoopbackPort();
        var tx = new BinaryTX(port);
        var worker = new FormatPacketWorker(port);

        Assert.Equal(NGE_API_STATUS.NGE_API_STATUS_SUCCESS, tx.txGetCMD(0x1234));
        var packet = Assert.Single(worker.ReturnSyncPackets());
        Assert.Equal(0x0802, packet.type);
        Assert.Equal(new byte[] { 0x12, 0x34 }, packet.payload);

        tx.WriteCmd(0x0801, new List<byte> { 0x08, 0x01, 0x00 });
        var frame = port.Read();
        Assert.Equal(NGE_API_STATUS.NGE_API_STATUS_SUCCESS, new NGEUtil().checkACK(1, ParseOne(worker, port, frame)));
        frame[^1] ^= 0xFF;
        port.Write(frame, 0, frame.Length);
        Assert.Empty(worker.ReturnSyncPackets());
    }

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
        Assert.Equal(0x29B1, new NGEUtil().computeCRC(9, data));
    }
}
