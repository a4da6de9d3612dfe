// Stand-in for the RFID module: inventory runs over the enabled olios, with the select
// operations as pre-filters, the per-radio stop conditions and the run summary.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Zebra.NGE.API;

namespace ReaderStandIn
{
    /// <summary>
    /// START begins a run on its own thread. Each round visits the enabled olios (RAM 0x0400+i,
    /// in index order); an olio reports, on its antenna, every tag that its select ops (bit i of
    /// selectOpsBitMask = select 0x0100+i) let through, then runs its access ops on that tag
    /// (Access.cs). The run ends on STOP (cause 1), after olioLoops rounds (2), after time ms (4)
    /// or after tagCount tag reports (8) from per-radio stop parameter 5 (0 = not used), and
    /// always with the run summary.
    /// </summary>
    internal class Inventory
    {
        private const int RoundPauseMs = 100;

        private readonly Module module;
        private readonly Output output;
        private readonly object runLock = new object();
        private Thread runThread;
        private volatile bool stopRequested;
        private volatile bool paused;
        private int channelCursor;

        public Inventory(Module module, Output output)
        {
            this.module = module;
            this.output = output;
        }

        public void Start()
        {
            lock (runLock)
            {
                if (runThread != null && runThread.IsAlive)
                {
                    return;
                }
                stopRequested = false;
                paused = false;
                runThread = new Thread(Run) { IsBackground = true };
                runThread.Start();
            }
        }

        public void Stop()
        {
            lock (runLock)
            {
                stopRequested = true;
                runThread?.Join();
                runThread = null;
            }
        }

        public void Pause(bool pause)
        {
            paused = pause;
        }

        private void Run()
        {
            byte[] stop = Get(NGEConstants.NGE_PARAM_PER_RADIO_STOP, 13);
            uint timeMs = Be32(stop, 0);
            int olioLoops = Be16(stop, 4);
            int tagCount = Be16(stop, 6);

            var clock = Stopwatch.StartNew();
            uint reports = 0;
            int rounds = 0;
            byte cause = 0;
            var access = new Access(module, output);

            while (cause == 0)
            {
                foreach (ushort olioId in EnabledOlios())
                {
                    if ((cause = Check(clock, timeMs, reports, tagCount)) != 0)
                    {
                        break;
                    }
                    while (paused && !stopRequested)
                    {
                        Thread.Sleep(10);
                    }
                    byte[] olio = Get(olioId, 25);
                    int antenna = Be16(olio, 1);
                    foreach (Tag tag in Visible(olio, antenna))
                    {
                        output.Send(TagReport(tag, olioId, antenna));
                        reports++;
                        access.Run(olio, tag);
                        if (tagCount > 0 && reports >= tagCount)
                        {
                            break;
                        }
                    }
                }
                if (cause != 0 || (cause = Check(clock, timeMs, reports, tagCount)) != 0)
                {
                    break;
                }
                rounds++;
                if (olioLoops > 0 && rounds >= olioLoops)
                {
                    cause = 2;
                    break;
                }
                var pauseUntil = clock.ElapsedMilliseconds + RoundPauseMs;
                while (clock.ElapsedMilliseconds < pauseUntil && (cause = Check(clock, timeMs, reports, tagCount)) == 0)
                {
                    Thread.Sleep(5);
                }
            }

            // Run summary: total time (us, u64), tags reported (u32), rounds (u16), done state (u16,
            // low byte = stop cause).
            var summary = new List<byte>();
            ulong us = (ulong)(clock.Elapsed.TotalMilliseconds * 1000);
            for (int s = 56; s >= 0; s -= 8)
            {
                summary.Add((byte)(us >> s));
            }
            summary.AddRange(new[] { (byte)(reports >> 24), (byte)(reports >> 16), (byte)(reports >> 8), (byte)reports });
            summary.AddRange(new[] { (byte)(rounds >> 8), (byte)rounds, (byte)0, cause });
            output.Send(Frames.Build((ushort)OID_T.MSG_OID_INVENTORY_START_STATUS, summary));
        }

        private byte Check(Stopwatch clock, uint timeMs, uint reports, int tagCount)
        {
            if (stopRequested)
            {
                return 1;
            }
            if (timeMs > 0 && clock.ElapsedMilliseconds >= timeMs)
            {
                return 4;
            }
            if (tagCount > 0 && reports >= tagCount)
            {
                return 8;
            }
            return 0;
        }

        private List<ushort> EnabledOlios()
        {
            var list = new List<ushort>();
            lock (module.Sync)
            {
                for (ushort id = NGEConstants.NGE_PARAM_DEFAULT_OLIO_BASE; id <= NGEConstants.NGE_PARAM_DEFAULT_OLIO_END; id++)
                {
                    if (module.Ram.TryGetValue(id, out byte[] v) && v.Length >= 25 && v[0] != 0)
                    {
                        list.Add(id);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Tags an olio inventories: none if its antenna is not one of the module's four or its
        /// inventory op (0x0200 + invParamIdx) is not an enabled C1G2 op; otherwise the live tags
        /// its enabled select ops let through.
        /// </summary>
        private List<Tag> Visible(byte[] olio, int antenna)
        {
            var list = new List<Tag>();
            byte[] invOp = Get((ushort)(NGEConstants.NGE_PARAM_DEFAULT_INV_BASE + olio[14]), 2);
            if (antenna < 1 || antenna > 4 || invOp[0] == 0 || invOp[1] != NGEConstants.NGE_PARAM_PROTOCOL_ISO18K)
            {
                return list;
            }
            int sel = invOp.Length >= 3 ? invOp[2] : 0;
            uint selectMask = Be32(olio, 10);
            var selects = new List<byte[]>();
            for (int i = 0; i < 32; i++)
            {
                if ((selectMask & (1u << i)) != 0)
                {
                    byte[] s = Get((ushort)(NGEConstants.NGE_PARAM_BASE_LINK_SELECT_DATA + i), 1);
                    if ((s[0] == NGEConstants.NGE_API_LINK_SELECTION_DEFAULT_ISO18K || s[0] == NGEConstants.NGE_API_LINK_SELECTION_DYNAMIC_FEIG_QUERY) && s.Length >= 7)
                    {
                        selects.Add(s);
                    }
                }
            }
            lock (module.Sync)
            {
                foreach (Tag tag in module.Tags)
                {
                    if (!tag.Killed && Selected(tag, selects, sel))
                    {
                        list.Add(tag);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Gen2 Select on one flag per tag (the target byte is not told apart): the flag starts
        /// deasserted, each select's action (0-7) asserts, deasserts, negates or keeps it for
        /// matching and for non-matching tags. Query sel 0 and 1 take every tag, 2 the tags with
        /// the flag deasserted, 3 those with it asserted.
        /// </summary>
        public static bool Selected(Tag tag, List<byte[]> selects, int sel)
        {
            if (sel < 2)
            {
                return true;
            }
            bool flag = false;
            foreach (byte[] s in selects)
            {
                bool match = Matches(tag, s[3], Be16(s, 4), s[6], s, 7);
                // [match effect, non-match effect]: 1 assert, 2 deassert, 3 negate, 0 nothing.
                int[,] actions = { { 1, 2 }, { 1, 0 }, { 0, 2 }, { 3, 0 }, { 2, 1 }, { 2, 0 }, { 0, 1 }, { 0, 3 } };
                int effect = actions[s[2] & 7, match ? 0 : 1];
                flag = effect == 1 ? true : effect == 2 ? false : effect == 3 ? !flag : flag;
            }
            return sel == 2 ? !flag : flag;
        }

        /// <summary>Compares bitCount bits of a bank from bitPointer with the mask bytes at data[offset].</summary>
        public static bool Matches(Tag tag, int bank, int bitPointer, int bitCount, byte[] data, int offset)
        {
            if (bank < 0 || bank > 3 || data.Length < offset + (bitCount + 7) / 8)
            {
                return false;
            }
            for (int i = 0; i < bitCount; i++)
            {
                bool want = (data[offset + i / 8] & (0x80 >> (i % 8))) != 0;
                bool have = tag.Bit(bank, bitPointer + i, out bool inRange);
                if (!inRange || want != have)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Tag report: a 96-bit EPC as 8D + 12 bytes, any other length as 00 F1 len(2) 00 00 + EPC;
        /// then PC (8C), RSSI (86), olio index (81), channel index (87), seen count (88) and phase
        /// (FF).
        /// </summary>
        private byte[] TagReport(Tag tag, ushort olioId, int antenna)
        {
            var p = new List<byte>();
            byte[] epc;
            ushort pc;
            int index;
            lock (module.Sync)
            {
                epc = tag.Epc;
                pc = tag.PC;
                index = module.Tags.IndexOf(tag);
            }
            if (epc.Length == 12)
            {
                p.Add(0x8D);
            }
            else
            {
                p.AddRange(new byte[] { 0x00, 0xF1, (byte)(epc.Length >> 8), (byte)epc.Length, 0, 0 });
            }
            p.AddRange(epc);
            int olioIndex = olioId - NGEConstants.NGE_PARAM_DEFAULT_OLIO_BASE;
            int channel = NextChannel();
            sbyte rssi = (sbyte)(-42 - 4 * index - 3 * (antenna - 1) - (channel % 3));
            short phase = (short)(100 * index - 20 * antenna + channel);
            p.AddRange(new byte[] { 0x8C, (byte)(pc >> 8), (byte)pc });
            p.AddRange(new byte[] { 0x86, (byte)rssi });
            p.AddRange(new byte[] { 0x81, (byte)(olioIndex >> 8), (byte)olioIndex });
            p.AddRange(new byte[] { 0x87, (byte)(channel >> 8), (byte)channel });
            p.AddRange(new byte[] { 0x88, 0x00, 0x01 });
            p.AddRange(new byte[] { 0xFF, (byte)(phase >> 8), (byte)phase });
            return Frames.Build((ushort)OID_T.MSG_OID_TAG_INVENTORY, p);
        }

        /// <summary>
        /// Channel of the next reply: the enabled channel entries (0x0801 + n, reported as n + 1)
        /// in turn when more than one is enabled (hopping), else the one enabled channel; 0 if none.
        /// </summary>
        private int NextChannel()
        {
            var enabled = new List<int>();
            lock (module.Sync)
            {
                for (ushort id = NGEConstants.NGE_PARAM_BASE_REG_OP_FREQ; id <= NGEConstants.NGE_PARAM_END_DEFAULT_REG_OP_FREQ; id++)
                {
                    if (module.Ram.TryGetValue(id, out byte[] v) && v.Length > 0 && v[0] != 0)
                    {
                        enabled.Add(id - NGEConstants.NGE_PARAM_BASE_REG_OP_FREQ + 1);
                    }
                }
            }
            if (enabled.Count == 0)
            {
                return 0;
            }
            channelCursor = (channelCursor + 1) % enabled.Count;
            return enabled[channelCursor];
        }

        /// <summary>A RAM value, padded with zeros to at least minLength bytes.</summary>
        private byte[] Get(ushort id, int minLength)
        {
            lock (module.Sync)
            {
                module.Ram.TryGetValue(id, out byte[] v);
                v = v ?? new byte[0];
                if (v.Length < minLength)
                {
                    Array.Resize(ref v, minLength);
                }
                return v;
            }
        }

        public static int Be16(byte[] b, int i)
        {
            return b[i] << 8 | b[i + 1];
        }

        public static uint Be32(byte[] b, int i)
        {
            return (uint)(b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3]);
        }
    }
}
