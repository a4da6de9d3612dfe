using System.Collections.Generic;

namespace Zebra.NGE.API
{
    public class RSM_Command
    {
        public byte[] TxPacket;
        public byte rsmOpcode;
        public byte flashOpcode;
        /// <summary>
        /// record needs at least five bytes, because indexes 2 and 4 are read after framing.
        /// </summary>
        public RSM_Command(List<byte> record)
        {
            TxPacket = FormatPacket(record);
            rsmOpcode = record[2];              //retained for match when RemoteStatusMonitor is excuted
            flashOpcode = record[4];            //retained for match when Flash Async is excuted
        }

        private byte[] FormatPacket(List<byte> packet)
        {
            int length;
            ushort crc = 0;
            // The frame is 0x02, a length byte that counts itself, the payload, then the checksum
            // MSB and LSB.
            List<byte> frame = new List<byte>() {
                (byte)0x02
            };

            length = packet.Count + 1; //1 byte for the length itself
            crc += (ushort)length;
            frame.Add((byte)length);

            foreach (byte b in packet)
            {
                crc += b;
                frame.Add(b);
            }
            // This is the same two's-complement sum that RSM_Response checks. It covers the length
            // and the payload but not the 0x02 start byte.
            crc = (ushort)~crc;
            crc += 1;

            frame.Add((byte)(crc >> 8));     //Checksum (MSB)
            frame.Add((byte)(crc & 0xFF));   //Checksum (LSB)

            return frame.ToArray();
        }

    }
}
