// Stand-in for the RFID module: the simulated module's state (parameter stores, GPIO, tags) and
// its answers to the host's commands.
using System;
using System.Collections.Generic;
using System.Text;
using Zebra.NGE.API;

namespace ReaderStandIn
{
    /// <summary>
    /// Two parameter stores, RAM (SET 0x0801 / GET 0x0802) and NVM (SET 0x0803 / GET 0x0804),
    /// each mapping a parameter ID to its value bytes exactly as they follow the ID on the wire. A
    /// GET answers the stored bytes (type 0x0811 frame) and then the ACK, in one write.
    /// </summary>
    internal class Module
    {
        // ACK status bytes (0 = success).
        private const byte StatusOk = 0x00;
        private const byte StatusUnknownParam = 0x01;
        private const byte StatusReadOnly = 0x02;
        private const byte StatusBadLength = 0x03;

        public readonly Dictionary<ushort, byte[]> Ram = new Dictionary<ushort, byte[]>();
        public readonly Dictionary<ushort, byte[]> Nvm = new Dictionary<ushort, byte[]>();
        public readonly List<Tag> Tags = new List<Tag>();
        public readonly object Sync = new object();

        private readonly Output output;
        private readonly Inventory inventory;
        private readonly HashSet<ushort> readOnly = new HashSet<ushort>();
        private byte gpioOut;
        private byte gpioIn;

        public Module(Output output)
        {
            this.output = output;
            inventory = new Inventory(this, output);
            SetDefaults();
            SetNvmDefaults();
            SetTags();
        }

        public Output Output => output;

        private void SetDefaults()
        {
            // Identity (read only).
            ReadOnlyParam(NGEConstants.NGE_PARAM_FW_VERSION, 2, 5, 7, 0);
            ReadOnlyParam(NGEConstants.NGE_PARAM_RF_VERSION, 0x01, 0x03);
            ReadOnlyParam(NGEConstants.NGE_PARAM_DIGITAL_BOARD_VERSION, 0x02, 0x01);
            ReadOnlyParam(8, 0x00, 0x11);
            ReadOnlyParam(NGEConstants.NGE_PARAM_PIXIE_MODEL_NAME, Encoding.ASCII.GetBytes("SIM-UHF-4P"));
            ReadOnlyParam(NGEConstants.NGE_PARAM_PIXIE_MODEL_NUMBER, Encoding.ASCII.GetBytes("SN2024000137"));
            ReadOnlyParam(NGEConstants.NGE_PARAM_PIXIE_MODEL_REVISION, Encoding.ASCII.GetBytes("REV-B"));
            ReadOnlyParam(NGEConstants.NGE_PARAM_PIXIE_MODEL_INFO, Encoding.ASCII.GetBytes("UHF Gen2 module, 4 ports"));
            ReadOnlyParam(NGEConstants.NGE_PARAM_NUMBER_OF_ANTENNAS, 0, 0, 0, 4);
            ReadOnlyParam(NGEConstants.NGE_PARAM_TEMPERATURE, 0x00, 0x23);
            ReadOnlyParam(0x2101, 0x00, 0x1C);

            // Run control: packet types, per-radio stop (time ms, olio loops, tag count, gpio).
            Ram[NGEConstants.NGE_PARAM_PACKET_TYPE] = new byte[] { 1, 0x00, 0x06 };
            Ram[NGEConstants.NGE_PARAM_PER_RADIO_STOP] = new byte[] { 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0 };
            Ram[NGEConstants.NGE_PARAM_REPORT_FILTER_RSSI] = new byte[] { 0, 0, 0 };
            Ram[NGEConstants.NGE_PARAM_REPORT_FILTER_LAST_REPORT] = new byte[] { 0, 0, 0, 0, 0, 0 };

            // Select ops (disabled), inventory ops, access ops and criteria (disabled).
            for (ushort id = NGEConstants.NGE_PARAM_BASE_LINK_SELECT_DATA; id <= NGEConstants.NGE_PARAM_END_DEFAULT_LINK_SELECT_DATA; id++)
            {
                Ram[id] = new byte[] { 0 };
            }
            Ram[NGEConstants.NGE_PARAM_DEFAULT_INV_BASE] = new byte[] { 0, 0 };
            for (ushort id = NGEConstants.NGE_PARAM_DEFAULT_INV_BASE + 1; id <= NGEConstants.NGE_PARAM_DEFAULT_INV_BASE + 4; id++)
            {
                // enable, protocol C1G2, sel, session, target, initQ
                Ram[id] = new byte[] { 1, NGEConstants.NGE_PARAM_PROTOCOL_ISO18K, 0, 0, 0, 4 };
            }
            for (ushort id = NGEConstants.NGE_PARAM_BASE_ACCESSOP_CONFIGDATA; id < NGEConstants.NGE_PARAM_END_DEFAULT_ACCESSOP_CONFIGDATA; id++)
            {
                Ram[id] = new byte[] { 0, 0, 0, 0, 0 };
            }
            for (ushort id = NGEConstants.NGE_PARAM_BASE_ACCESSOP_CRITERIADATA; id <= NGEConstants.NGE_PARAM_END_DEFAULT_ACCESSOP_CRITERIADATA; id++)
            {
                Ram[id] = new byte[11];
            }

            // Olio i serves antenna i; olio 1 is enabled, as ResetToDefault leaves it.
            Ram[NGEConstants.NGE_PARAM_DEFAULT_OLIO_BASE] = new byte[25];
            for (int i = 1; i <= 4; i++)
            {
                Ram[(ushort)(NGEConstants.NGE_PARAM_DEFAULT_OLIO_BASE + i)] = new byte[]
                {
                    (byte)(i == 1 ? 1 : 0), 0, (byte)i, 0, (byte)i, 1, 0, 1, 0x01, 0x0E,
                    0, 0, 0, 0, (byte)i, 0, 0, 0, 0, 0, 0, 0, 0, 0x03, 0x28
                };
            }

            // Region channel table: 50 channels 902.75-927.25 MHz, 500 kHz apart, max 30.0 dBm.
            for (int i = 0; i < 50; i++)
            {
                uint khz = (uint)(902750 + 500 * i);
                Ram[(ushort)(NGEConstants.NGE_PARAM_BASE_REG_OP_FREQ + i)] = new byte[]
                {
                    1, (byte)(khz >> 24), (byte)(khz >> 16), (byte)(khz >> 8), (byte)khz, 0x01, 0x2C
                };
            }
            Ram[NGEConstants.NGE_PARAM_REGULATOR_REGION_OVERRIDE] = new byte[] { 0x01, 0x90, 0x00, 0x64 };
            Ram[NGEConstants.NGE_PARAM_REGULATOR_LBT] = new byte[] { 0, 0xFF, 0xBA, 0, 5 };
            Ram[NGEConstants.NGE_PARAM_REGULATOR_HOPLOGIC] = new byte[] { 1 };
            Ram[NGEConstants.NGE_PARAM_OEM1_DUTY_CYCLE_PERCENTAGE] = new byte[] { 100 };
            Ram[NGEConstants.NGE_PARAM_DYNAMIC_POWER_OPTIMIZATION] = new byte[] { 0, 0, 0x01, 0x0E };
            Ram[NGEConstants.NGE_PARAM_DETECT_THRESH] = new byte[] { 0, 1, 0 };
            // Fixed transmit frequency in kHz; 0 = none, the channel plan applies.
            Ram[NGEConstants.NGE_PARAM_TX_FREQUENCY] = new byte[] { 0, 0, 0, 0 };

            // GPIO: 8 pins, bits 0-3 outputs (GPO 1-4), bits 4-7 inputs (GPI 1-4).
            Ram[NGEConstants.NGE_PARAM_GPIO_DIRECTION] = new byte[] { 0x0F };
            Ram[NGEConstants.NGE_PARAM_GPIO_START] = new byte[] { 0, 0, 0, 0, 0 };
            gpioOut = 0x00;
        }

        private void SetNvmDefaults()
        {
            // NVM: region (FCC), antenna threshold, RX gain, user word, boot count, serial number.
            Nvm[NGEConstants.NGE_PARAM_REGULATOR_REGION] = new byte[] { 0, 1 };
            Nvm[0x0408] = new byte[] { 0, 0x64 };
            Nvm[0x0409] = new byte[] { 0, 0x0A };
            Nvm[0x040A] = new byte[] { 0 };
            Nvm[0x040B] = new byte[] { 0 };
            Nvm[NGEConstants.NGE_PARAM_USER_NVM] = new byte[] { 0, 0, 0, 0 };
            Nvm[0x040D] = new byte[] { 0 };
            Nvm[0x040E] = new byte[] { 0, 0, 0, 0 };
            Nvm[0x040F] = new byte[] { 0, 0, 0, 1 };
            Nvm[0x0410] = new byte[] { 0x07, 0x8B, 0xFC, 0x89 };
            Nvm[0x0411] = new byte[] { 0, 0, 0, 0 };
            Nvm[0x0413] = new byte[] { 0, 0, 0, 0 };
            Nvm[0x0414] = new byte[] { 0, 0, 0, 0 };
            Nvm[NGEConstants.NGE_PARAM_HARDWARE_VERSION] = new byte[] { 2 };
            for (ushort id = NGEConstants.NGE_PARAM_OEM_RESERVED0; id <= NGEConstants.NGE_PARAM_OEM_RESERVED5; id++)
            {
                Nvm[id] = new byte[] { 0 };
            }
            for (ushort id = 0x0500; id <= 0x0503; id++)
            {
                Nvm[id] = new byte[] { 0, 0 };
            }
        }

        private void ReadOnlyParam(ushort id, params byte[] value)
        {
            Ram[id] = value;
            readOnly.Add(id);
        }

        /// <summary>
        /// Five tags. Tags 1 and 2 share the first EPC byte (0x30); the others differ from them
        /// and from each other. Tags 3 and 5 have an access password, tag 4 a zero kill password; tags 1 and 2 share their
        /// kill password.
        /// </summary>
        private void SetTags()
        {
            Tags.Add(new Tag("30341F4C8000000000000001", "E280116020007A010C110001", 0x12345678, 0x00000000, "0000000000000000"));
            Tags.Add(new Tag("30341F4C8000000000000002", "E280116020007A010C110002", 0x12345678, 0x00000000, "0102030405060708"));
            Tags.Add(new Tag("E28011606000020A0B1C2D3E", "E20034120130A55100000003", 0x11223344, 0xAABBCCDD, "CAFEBABE00000000"));
            Tags.Add(new Tag("AD0000000000000000000B04", "E28011052000B49C00000004", 0x00000000, 0x00000000, "0000000000000000"));
            Tags.Add(new Tag("111122223333444455556666", "E20068010000000000000005", 0xDEADBEEF, 0x01020304, "1111111111111111"));
        }

        /// <summary>One frame from the host.</summary>
        public void Handle(ushort type, byte[] payload)
        {
            switch (type)
            {
                case 0x0801:
                    output.Send(Frames.Ack(type, Set(Ram, payload)));
                    break;
                case 0x0803:
                    output.Send(Frames.Ack(type, Set(Nvm, payload)));
                    break;
                case 0x0802:
                case 0x0804:
                    Get(type, payload);
                    break;
                case 0x0806:
                    inventory.Pause(true);
                    output.Send(Frames.Ack(type, StatusOk));
                    break;
                case 0x0807:
                    inventory.Pause(false);
                    output.Send(Frames.Ack(type, StatusOk));
                    break;
                case 0x0808:
                    output.Send(Frames.Ack(type, StatusOk));
                    inventory.Stop();
                    break;
                case 0x0809:
                    output.Send(Frames.Ack(type, StatusOk));
                    inventory.Start();
                    break;
                case 0x08D5:
                    // Reboot: the run ends and RAM returns to its start values; NVM is kept.
                    output.Send(Frames.Ack(type, StatusOk));
                    inventory.Stop();
                    lock (Sync)
                    {
                        Ram.Clear();
                        SetDefaults();
                    }
                    break;
                case 0x0810:
                    // Firmware load begins; the records follow as RSM frames.
                    output.Send(Frames.Ack(type, StatusOk));
                    break;
                default:
                    output.Send(Frames.Ack(type, StatusOk));
                    break;
            }
        }

        private byte Set(Dictionary<ushort, byte[]> store, byte[] payload)
        {
            if (payload.Length == 0)
            {
                // A SET without even an ID (register read): nothing to store.
                return StatusOk;
            }
            if (payload.Length < 2)
            {
                return StatusBadLength;
            }
            ushort id = (ushort)(payload[0] << 8 | payload[1]);
            byte[] value = new byte[payload.Length - 2];
            Array.Copy(payload, 2, value, 0, value.Length);
            if (store == Ram && readOnly.Contains(id))
            {
                return StatusReadOnly;
            }
            lock (Sync)
            {
                if (store == Ram && id == NGEConstants.NGE_PARAM_GPIO_READ_WRITE)
                {
                    if (value.Length != 1)
                    {
                        return StatusBadLength;
                    }
                    gpioOut = value[0];
                    return StatusOk;
                }
                if (store == Ram && IsSelect(id) && value.Length == 0)
                {
                    // A select SET with only the ID disables that select.
                    value = new byte[] { 0 };
                }
                store[id] = value;
            }
            return StatusOk;
        }

        private void Get(ushort type, byte[] payload)
        {
            if (payload.Length != 2)
            {
                output.Send(Frames.Ack(type, StatusBadLength));
                return;
            }
            ushort id = (ushort)(payload[0] << 8 | payload[1]);
            byte[] value = type == 0x0802 ? RamValue(id) : NvmValue(id);
            if (value == null)
            {
                output.Send(Frames.Ack(type, StatusUnknownParam));
                return;
            }
            var response = new List<byte> { payload[0], payload[1] };
            response.AddRange(value);
            output.Send(Frames.Build(NGEConstants.NGE_PKT_GET_PARAM_RESPONSE, response), Frames.Ack(type, StatusOk));
        }

        private byte[] RamValue(ushort id)
        {
            lock (Sync)
            {
                if (id == NGEConstants.NGE_PARAM_GPIO_READ_WRITE)
                {
                    return new byte[] { GpioLevels() };
                }
                if (!Ram.TryGetValue(id, out byte[] value))
                {
                    return null;
                }
                if (id >= NGEConstants.NGE_PARAM_BASE_ACCESSOP_CRITERIADATA && id <= NGEConstants.NGE_PARAM_END_DEFAULT_ACCESSOP_CRITERIADATA)
                {
                    return CriteriaWithBothFilters(value);
                }
                return (byte[])value.Clone();
            }
        }

        private byte[] NvmValue(ushort id)
        {
            if (id >= NGEConstants.NGE_PARAM_GPIO_DIRECTION && id <= NGEConstants.NGE_PARAM_GPIO_START)
            {
                return RamValue(id);
            }
            lock (Sync)
            {
                return Nvm.TryGetValue(id, out byte[] value) ? (byte[])value.Clone() : null;
            }
        }

        /// <summary>
        /// Access criteria are stored as the host sent them, where a missing filter has no bytes;
        /// a GET always answers two filters, an empty one standing for a missing one.
        /// </summary>
        private static byte[] CriteriaWithBothFilters(byte[] value)
        {
            var list = new List<byte>(value);
            int filters = 0;
            int pos = 1;
            while (pos + 4 <= list.Count)
            {
                int words = list[pos + 3];
                pos += 4 + 4 * words + 1;
                filters++;
            }
            if (list.Count == 0)
            {
                list.Add(0);
            }
            for (; filters < 2; filters++)
            {
                list.AddRange(new byte[5]);
            }
            return list.ToArray();
        }

        public static bool IsSelect(ushort id)
        {
            return id >= NGEConstants.NGE_PARAM_BASE_LINK_SELECT_DATA && id <= NGEConstants.NGE_PARAM_END_DEFAULT_LINK_SELECT_DATA;
        }

        /// <summary>Output pins read back what was written, input pins their level.</summary>
        private byte GpioLevels()
        {
            byte dir = Ram[NGEConstants.NGE_PARAM_GPIO_DIRECTION].Length > 0 ? Ram[NGEConstants.NGE_PARAM_GPIO_DIRECTION][0] : (byte)0;
            return (byte)((gpioOut & dir) | (gpioIn & ~dir));
        }

        /// <summary>
        /// Changes the level of GPI port (1-4, pins 4-7) and, when it changed, reports it.
        /// </summary>
        public void SetInput(int port, bool high)
        {
            if (port < 1 || port > 4)
            {
                return;
            }
            byte bit = (byte)(1 << (port + 3));
            bool changed;
            lock (Sync)
            {
                byte before = gpioIn;
                gpioIn = high ? (byte)(gpioIn | bit) : (byte)(gpioIn & ~bit);
                changed = before != gpioIn;
            }
            if (changed)
            {
                output.Send(Frames.Build((ushort)OID_T.MSG_OID_RSP_GPIO, new byte[] { (byte)port, (byte)(high ? 1 : 0) }));
            }
        }

        private const int RsmWriteMs = 300;

        /// <summary>
        /// An RSM record of the firmware load: 02 L record CK(2), where CK is the two's
        /// complement of the byte sum of L and the record. The answer is the 10-byte status frame
        /// 02 07 len(2) 64 00 (flash opcode | 0x80) flashStatus CK(2); flashStatus is 0 for a
        /// record whose checksum holds and that carries the five header bytes, 1 otherwise. Writing
        /// a record to flash takes RsmWriteMs before the answer.
        /// </summary>
        public void HandleRsm(byte[] frame)
        {
            System.Threading.Thread.Sleep(RsmWriteMs);
            int length = frame[1];
            ushort sum = 0;
            for (int i = 1; i < frame.Length - 2; i++)
            {
                sum += frame[i];
            }
            ushort check = (ushort)(frame[frame.Length - 2] << 8 | frame[frame.Length - 1]);
            bool good = (ushort)(sum + check) == 0 && length - 1 >= 5;
            byte flashOpcode = length - 1 >= 5 ? frame[6] : (byte)0;
            var reply = new byte[] { 0x02, 0x07, 0x00, 0x04, 0x64, 0x00, (byte)(flashOpcode | 0x80), (byte)(good ? 0x00 : 0x01), 0, 0 };
            ushort ck = 0;
            for (int i = 1; i < 8; i++)
            {
                ck += reply[i];
            }
            ck = (ushort)(~ck + 1);
            reply[8] = (byte)(ck >> 8);
            reply[9] = (byte)ck;
            output.Send(reply);
        }
    }
}
