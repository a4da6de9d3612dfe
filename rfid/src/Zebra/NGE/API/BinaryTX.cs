using System;
using System.Collections.Generic;
using System.Threading;


namespace Zebra.NGE.API
{
    /// <summary>
    /// Builds command frames in the same layout the reader replies with and writes them to the
    /// port.
    /// </summary>
    public class BinaryTX
    {
        public IPort Connection;
        private NGEUtil nGEutil = new NGEUtil();

        private IBinaryPacketLogger _Binarylogger = new BinaryPacketLogger();

        /// <summary>
        /// API to create binary command packet
        /// </summary>
        /// <param name="connection"></param>
        public BinaryTX(IPort connection)
        {
            Connection = connection;
        }

        /// <summary>
        /// API to write NVM configuration command
        /// </summary>
        /// <param name="payload"></param>
        /// <returns></returns>
        public NGE_API_STATUS txSetNVMCmd(List<byte> payload)
        {
            ushort cmdType = 0x0803;
            return WriteCmd(cmdType, payload);
        }

        /// <summary>
        /// API to write configuration in RAM command
        /// </summary>
        /// <param name="payload"></param>
        /// <returns></returns>
        public NGE_API_STATUS txSetCMD(List<byte> payload)
        {
            ushort cmdType = 0x0801;

            WriteCmd(cmdType, payload);
            return NGE_API_STATUS.NGE_API_STATUS_SUCCESS;
        }

        /// <summary>
        /// API to send command to read configuration from RAM of MRF
        /// </summary>
        /// <param name="paramID"></param>
        /// <returns></returns>
        public NGE_API_STATUS txGetCMD(ushort paramID)
        {
            ushort cmdType = 0x0802;
            List<byte> payload = new List<byte>();
            // paramID is sent big-endian. 0x1234 becomes 12 34.
            payload.Add((byte)((paramID & 0xFF00) >> 8));
            payload.Add((byte)(paramID & 0xFF));

            return WriteCmd(cmdType, payload);
        }

        /// <summary>
        /// API to send command to read configuration from Non Volatile Memory
        /// </summary>
        /// <param name="paramID"></param>
        /// <returns></returns>
        public NGE_API_STATUS txGetNVMCmd(ushort paramID)
        {
            ushort cmdType = 0x0804;

            List<byte> payload = new List<byte>();
            payload.Add((byte)((paramID & 0xFF00) >> 8));
            payload.Add((byte)(paramID & 0xFF));

            return WriteCmd(cmdType, payload);
        }


        /// <summary>
        /// API to send start command
        /// </summary>
        public NGE_API_STATUS txStartCmd()
        {
            ushort cmdType = 0x0809;

            // A null payload gives a frame with length 0 and no payload bytes.
            return WriteCmd(cmdType, null);
        }

        /// <summary>
        /// API to send stop command
        /// </summary>
        public NGE_API_STATUS txStopCmd()
        {
            ushort cmdType = 0x0808;

            return WriteCmd(cmdType, null);
        }

        /// <summary>
        /// API to send resetdb command
        /// </summary>
        public NGE_API_STATUS txResetdbCmd()
        {
            ushort cmdType = 0x080B;

            return WriteCmd(cmdType, null);
        }

        /// <summary>
        /// API to send pause command
        /// </summary>
        public NGE_API_STATUS txPauseCmd()
        {
            ushort cmdType = 0x0806;

            return WriteCmd(cmdType, null);
        }

        /// <summary>
        /// API to send resume command
        /// </summary>
        public NGE_API_STATUS txResumeCmd()
        {
            ushort cmdType = 0x0807;

            return WriteCmd(cmdType, null);
        }

        /// <summary>
        /// This API is used after a command is formatted to send to the reader
        /// </summary>
        /// <param name="cmdType"></param>
        /// <param name="payload"></param>
        /// <returns></returns>
        public NGE_API_STATUS WriteCmd(ushort cmdType, List<byte> payload)
        {
            // Null and empty payloads are both encoded as length 0.
            int payloadLength = 0;
            if (payload != null && payload.Count > 0)
            {
                payloadLength = payload.Count;
            }
            var writeArray = new List<byte>();
            // The AA AB start bytes are what the receive parser looks for at the start of a frame.
            writeArray.Add(0xAA);
            writeArray.Add(0xAB);
            writeArray.Add((byte)((cmdType & 0xFF00) >> 8));
            writeArray.Add((byte)(cmdType & 0xFF));
            // The length takes two bytes, high byte first, matching the parser's big-endian
            // decoding.
            writeArray.Add((byte)((payloadLength & 0xFF00) >> 8));
            writeArray.Add((byte)(payloadLength & 0xFF));
            if (payload != null)
            {
                writeArray.AddRange(payload);
            }
            // The length passed counts the type, length and payload bytes, which is 4 plus the
            // payload length.
            ushort crcVal = nGEutil.computeCRC((ushort)(4 + payloadLength), writeArray.ToArray());
            // The CRC is appended high byte first, the order the receive side compares it in.
            writeArray.Add((byte)((crcVal & 0xFF00) >> 8));
            writeArray.Add((byte)(crcVal & 0xFF));
            _Binarylogger.LogForTXRawStart();
            _Binarylogger.LogBinaryPacket(writeArray.ToArray());
            Connection.Write(writeArray.ToArray(), 0, writeArray.Count);
            return NGE_API_STATUS.NGE_API_STATUS_SUCCESS;
        }
        public NGE_API_STATUS txRebootCmd()
        {
            ushort cmdType = 0x08D5;

            return this.WriteCmd(cmdType, null);
        }
    }
}
