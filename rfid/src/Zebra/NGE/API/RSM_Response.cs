/*
 * Parses a reply frame into fields and reduces it to one status byte, where 0 means every check
 * passed. Only 10-byte and 20-byte frames are parsed, and the fields are filled before
 * verifyStatus runs because it reads them.
 */
using System.Collections.Generic;

namespace Zebra.NGE.API
{
    public class RSM_Response
    {
        public byte length;
        public byte rsmLength_msb;
        public byte rsmLength_lsb;
        public byte rsmOpcode;
        public byte rsmStatus;
        public byte flashOpcode;
        public byte flashStatus;
        public byte checksum_msb;
        public byte checksum_lsb;

        public byte status;
        public List<byte> raw;
        public RSM_Response(List<byte> packet, byte cmdOpcode)
        {
            if (packet.Count == 0)
            {
                status = 0x12;
            }
            // write/read control/status register
            else if (packet.Count == 10)
            {
                length = packet[1];
                rsmLength_msb = packet[2];
                rsmLength_lsb = packet[3];
                rsmOpcode = packet[4];
                rsmStatus = packet[5];
                flashOpcode = packet[6];
                flashStatus = packet[7];
                checksum_msb = packet[8];
                checksum_lsb = packet[9];
                status = verifyStatus(cmdOpcode);
            }
            //read flash
            else if (packet.Count == 20)
            {
                // The first eleven bytes are kept only in raw; the fields come from indices 11 to
                // 19.
                length = packet[11];
                rsmLength_msb = packet[12];
                rsmLength_lsb = packet[13];
                rsmOpcode = packet[14];
                rsmStatus = packet[15];
                flashOpcode = packet[16];
                flashStatus = packet[17];
                checksum_msb = packet[18];
                checksum_lsb = packet[19];
                status = verifyStatus(cmdOpcode);
            }
            else
            {
                // Any other length, for example 15 bytes, gets 0x13 and no fields are set.
                status = 0x13;
            }
            raw = new List<byte>(packet);
        }

        /// <summary>
        /// Each failing check overwrites retVal, so the last failure wins: a bad checksum with
        /// rsmStatus 0x03 returns 0x16, not 0x14. A nonzero flashStatus is returned as it is.
        /// </summary>
        private byte verifyStatus(byte cmdOpcode)
        {
            byte retVal = 0;
            if (!validateCRC()) retVal = 0x14;
            if (rsmOpcode != (byte)0x64) retVal = 0x15;
            if (rsmStatus != 0x00) retVal = 0x16;
            // For example, command opcode 0x21 expects 0xA1 here.
            if (flashOpcode != (byte)(cmdOpcode | 0x80)) retVal = 0x17;
            if (flashStatus != 0x00) retVal = flashStatus;

            return retVal;
        }

        /// <summary>
        /// Takes the two's complement of the 16-bit sum of the seven bytes from length to
        /// flashStatus, as RSM_Command.FormatPacket builds it: a sum of 0x0100 means the frame must
        /// end 0xFF 0x00.
        /// </summary>
        private bool validateCRC()
        {
            bool retVal = true;
            ushort crc = 0;

            crc += length;
            crc += rsmLength_msb;
            crc += rsmLength_lsb;
            crc += rsmOpcode;
            crc += rsmStatus;
            crc += flashOpcode;
            crc += flashStatus;

            crc = (ushort)~crc;
            crc += 1;

            if (checksum_msb != crc >> 8 || checksum_lsb != (crc & 0xff)) retVal = false;

            return retVal;
        }

    }
}
