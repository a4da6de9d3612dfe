using System;
using System.Collections.Generic;

namespace Zebra.NGE.API
{
    /// <summary>
    /// Frame CRC, ACK check and big-endian field helpers.
    /// </summary>
    internal class NGEUtil
    {
        /// <summary>
        /// CRC-16/CCITT-FALSE (polynomial 0x1021, initial value 0xFFFF, no reflection, no final
        /// XOR) over the type, length and payload of a received frame.
        /// </summary>
        public ushort computeCRC(NGE_packet_s packet)
        {
            ushort crc = 0xFFFF;
            crc = UpdateCRC(crc, (byte)(packet.type >> 8));
            crc = UpdateCRC(crc, (byte)(packet.type & 0xFF));
            crc = UpdateCRC(crc, (byte)(packet.length >> 8));
            crc = UpdateCRC(crc, (byte)(packet.length & 0xFF));
            if (packet.payload != null)
            {
                for (int i = 0; i < packet.length && i < packet.payload.Length; i++)
                {
                    crc = UpdateCRC(crc, packet.payload[i]);
                }
            }
            return crc;
        }

        /// <summary>
        /// Same CRC over a frame being built: data starts with the AA AB start bytes, which are
        /// skipped, and length counts the type, length and payload bytes that follow them.
        /// </summary>
        public ushort computeCRC(ushort length, byte[] data)
        {
            ushort crc = 0xFFFF;
            for (int i = 2; i < length + 2 && i < data.Length; i++)
            {
                crc = UpdateCRC(crc, data[i]);
            }
            return crc;
        }

        private static ushort UpdateCRC(ushort crc, byte b)
        {
            crc ^= (ushort)(b << 8);
            for (int bit = 0; bit < 8; bit++)
            {
                if ((crc & 0x8000) != 0)
                {
                    crc = (ushort)((crc << 1) ^ 0x1021);
                }
                else
                {
                    crc = (ushort)(crc << 1);
                }
            }
            return crc;
        }

        /// <summary>
        /// ACK frame: type 0x0801, payload of 3 bytes = the answered command type big-endian
        /// (0x08, cmd) followed by a status byte, 0x00 = success. cmd is the command type minus
        /// 0x0800 (1 SET, 2 GET, 3 SET NVM, 4 GET NVM, 6 PAUSE, 7 RESUME, 8 STOP, 0x10 FW LOAD
        /// BEGIN). A frame of another type or for another command gives NGE_API_ERROR_GET_ERROR,
        /// a nonzero status gives NGE_API_ERROR.
        /// </summary>
        public NGE_API_STATUS checkACK(ushort cmd, NGE_packet_s packet)
        {
            if (packet == null || packet.type != 0x0801 || packet.payload == null || packet.payload.Length < 3)
            {
                return NGE_API_STATUS.NGE_API_ERROR_GET_ERROR;
            }
            int respondedCmd = (packet.payload[0] << 8) | packet.payload[1];
            if (respondedCmd != 0x0800 + cmd)
            {
                return NGE_API_STATUS.NGE_API_ERROR_GET_ERROR;
            }
            if (packet.payload[2] != 0)
            {
                return NGE_API_STATUS.NGE_API_ERROR;
            }
            return NGE_API_STATUS.NGE_API_STATUS_SUCCESS;
        }

        public ushort readIn16BitValue(byte[] buffer, ref int index)
        {
            ushort value = (ushort)((buffer[index] << 8) | buffer[index + 1]);
            index += 2;
            return value;
        }

        public uint readIn32BitValue(byte[] buffer, ref int index)
        {
            uint value = ((uint)buffer[index] << 24) | ((uint)buffer[index + 1] << 16) | ((uint)buffer[index + 2] << 8) | buffer[index + 3];
            index += 4;
            return value;
        }

        public ulong readIn64BitValue(byte[] buffer, ref int index)
        {
            ulong high = readIn32BitValue(buffer, ref index);
            ulong low = readIn32BitValue(buffer, ref index);
            return (high << 32) | low;
        }

        public void writeIn16BitValue(ushort value, List<byte> buffer)
        {
            buffer.Add((byte)(value >> 8));
            buffer.Add((byte)(value & 0xFF));
        }

        public void writeIn32BitValue(uint value, List<byte> buffer)
        {
            writeIn16BitValue((ushort)(value >> 16), buffer);
            writeIn16BitValue((ushort)(value & 0xFFFF), buffer);
        }

        public void writeIn64BitValue(ulong value, List<byte> buffer)
        {
            writeIn32BitValue((uint)(value >> 32), buffer);
            writeIn32BitValue((uint)(value & 0xFFFFFFFF), buffer);
        }
    }
}
