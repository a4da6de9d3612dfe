// Stand-in for the RFID module: access operations (read, write, lock, kill, access password) on
// the simulated tags, one result packet per operation.
using System;
using System.Collections.Generic;
using Zebra.NGE.API;

namespace ReaderStandIn
{
    /// <summary>
    /// After a tag report, the olio's access ops (bit i of accessOpsBitMask = access op 0x0300+i,
    /// enabled ones in bit order) run on that tag when the op's access criteria (0x0380 +
    /// AccessCriteriaIdx, if enabled) match it. Each op sends one MSG_OID_TAG_ACCESS packet
    /// [seq, result, data or detail...]: seq 0 for the access-password op, otherwise the op's
    /// 1-based place among the olio's other enabled ops. Results: 0 success; 1 with detail 3
    /// memory overrun, 4 memory locked, 0 other tag error; 2 no reply (wrong password, or the tag
    /// left the access after one); 6 op not supported.
    /// </summary>
    internal class Access
    {
        private readonly Module module;
        private readonly Output output;
        // Successful executions per op in this run, for AccessStopCount.
        private readonly Dictionary<int, int> done = new Dictionary<int, int>();

        public Access(Module module, Output output)
        {
            this.module = module;
            this.output = output;
        }

        public void Run(byte[] olio, Tag tag)
        {
            ulong mask = 0;
            for (int i = 15; i < 23; i++)
            {
                mask = mask << 8 | olio[i];
            }
            if (mask == 0)
            {
                return;
            }
            bool secured = tag.AccessPassword == 0;
            bool silent = false;
            int ordinal = 0;
            for (int i = 0; i < 64; i++)
            {
                if ((mask & (1UL << i)) == 0)
                {
                    continue;
                }
                byte[] op;
                lock (module.Sync)
                {
                    module.Ram.TryGetValue((ushort)(NGEConstants.NGE_PARAM_BASE_ACCESSOP_CONFIGDATA + i), out op);
                }
                if (op == null || op.Length < 5 || op[0] == 0)
                {
                    continue;
                }
                byte type = op[1];
                byte seq = type == (byte)ACCESS_TAG_CMD.TAG_ACCESS_OPEN ? (byte)0 : (byte)++ordinal;
                int stopCount = Inventory.Be16(op, op.Length - 2);
                done.TryGetValue(i, out int count);
                if ((stopCount > 0 && count >= stopCount) || !CriteriaMatch(tag, op[op.Length - 3]))
                {
                    continue;
                }
                List<byte> result;
                lock (module.Sync)
                {
                    result = silent || tag.Killed ? Fail(seq, 2, 0) : Execute(tag, op, seq, ref secured, ref silent);
                }
                if (result[1] == 0)
                {
                    done[i] = count + 1;
                }
                output.Send(Frames.Build((ushort)OID_T.MSG_OID_TAG_ACCESS, result));
            }
        }

        private List<byte> Execute(Tag tag, byte[] op, byte seq, ref bool secured, ref bool silent)
        {
            switch ((ACCESS_TAG_CMD)op[1])
            {
                case ACCESS_TAG_CMD.TAG_ACCESS_OPEN:
                    {
                        uint password = Inventory.Be32(op, 2);
                        if (tag.AccessPassword != 0 && password != tag.AccessPassword)
                        {
                            silent = true;
                            return Fail(seq, 2, 0);
                        }
                        secured = true;
                        return Ok(seq);
                    }
                case ACCESS_TAG_CMD.TAG_ACCESS_READ:
                    {
                        int bank = op[2];
                        int pointer = Inventory.Be16(op, 3);
                        int count = op[5];
                        if (bank > 3)
                        {
                            return Fail(seq, 1, 3);
                        }
                        ushort[] mem = tag.Banks[bank];
                        if (count == 0)
                        {
                            count = Math.Max(0, mem.Length - pointer);
                        }
                        if (count == 0 || pointer + count > mem.Length)
                        {
                            return Fail(seq, 1, 3);
                        }
                        var result = Ok(seq);
                        for (int w = pointer; w < pointer + count; w++)
                        {
                            if (!tag.CanRead(bank, w, secured))
                            {
                                return Fail(seq, 1, 4);
                            }
                            result.Add((byte)(mem[w] >> 8));
                            result.Add((byte)mem[w]);
                        }
                        return result;
                    }
                case ACCESS_TAG_CMD.TAG_ACCESS_WRITE:
                    return Write(tag, seq, op[2], Inventory.Be16(op, 3), new[] { (ushort)Inventory.Be16(op, 5) }, secured);
                case ACCESS_TAG_CMD.TAG_ACCESS_BLOCKWRITE:
                case ACCESS_TAG_CMD.TAG_ACCESS_MULTIWORDWRITE:
                case ACCESS_TAG_CMD.TAG_ACCESS_BLOCKERASE:
                    {
                        int count = op[5];
                        var data = new ushort[count];
                        if (op[1] != (byte)ACCESS_TAG_CMD.TAG_ACCESS_BLOCKERASE)
                        {
                            for (int w = 0; w < count; w++)
                            {
                                data[w] = (ushort)Inventory.Be16(op, 6 + 2 * w);
                            }
                        }
                        return Write(tag, seq, op[2], Inventory.Be16(op, 3), data, secured);
                    }
                case ACCESS_TAG_CMD.TAG_ACCESS_KILL:
                    {
                        uint password = Inventory.Be32(op, 2);
                        if (tag.KillPassword == 0)
                        {
                            return Fail(seq, 1, 0);
                        }
                        if (password != tag.KillPassword)
                        {
                            silent = true;
                            return Fail(seq, 2, 0);
                        }
                        tag.Killed = true;
                        return Ok(seq);
                    }
                case ACCESS_TAG_CMD.TAG_ACCESS_LOCK:
                    return secured ? Lock(tag, seq, Inventory.Be32(op, 2)) : Fail(seq, 2, 0);
                default:
                    return Fail(seq, 6, 0);
            }
        }

        private static List<byte> Write(Tag tag, byte seq, int bank, int pointer, ushort[] data, bool secured)
        {
            if (bank > 3 || data.Length == 0 || pointer + data.Length > tag.Banks[bank].Length)
            {
                return Fail(seq, 1, 3);
            }
            for (int w = pointer; w < pointer + data.Length; w++)
            {
                if (!tag.CanWrite(bank, w, secured))
                {
                    return Fail(seq, 1, 4);
                }
            }
            data.CopyTo(tag.Banks[bank], pointer);
            if (bank == 1)
            {
                tag.UpdateStoredCrc();
            }
            return Ok(seq);
        }

        /// <summary>
        /// Gen2 Lock payload: mask in bits 19-10, action in bits 9-0, two bits per field (kill
        /// password, access password, EPC, TID, USER from the top): password-lock, then permalock.
        /// A change to a permanently locked or unlocked field fails the whole lock.
        /// </summary>
        private static List<byte> Lock(Tag tag, byte seq, uint maskAction)
        {
            uint mask = (maskAction >> 10) & 0x3FF;
            uint action = maskAction & 0x3FF;
            var pwd = (bool[])tag.PwdLocked.Clone();
            var perma = (bool[])tag.PermaLocked.Clone();
            for (int f = 0; f < 5; f++)
            {
                int shift = 8 - 2 * f;
                uint m = (mask >> shift) & 3;
                uint a = (action >> shift) & 3;
                if ((m & 2) != 0)
                {
                    pwd[f] = (a & 2) != 0;
                }
                if ((m & 1) != 0)
                {
                    perma[f] = perma[f] || (a & 1) != 0;
                }
                if (tag.PermaLocked[f] && (pwd[f] != tag.PwdLocked[f] || perma[f] != tag.PermaLocked[f]))
                {
                    return Fail(seq, 1, 4);
                }
            }
            pwd.CopyTo(tag.PwdLocked, 0);
            perma.CopyTo(tag.PermaLocked, 0);
            return Ok(seq);
        }

        /// <summary>
        /// Access criteria: Enabled, then up to two filters [membank, wordPointer(2), wordCount,
        /// mask words, pattern words, match]. A filter holds when the masked words equal the masked
        /// pattern and match is nonzero, or differ and match is zero; a filter of no words always
        /// holds. Both must hold.
        /// </summary>
        private bool CriteriaMatch(Tag tag, int criteriaIdx)
        {
            byte[] c;
            lock (module.Sync)
            {
                module.Ram.TryGetValue((ushort)(NGEConstants.NGE_PARAM_BASE_ACCESSOP_CRITERIADATA + criteriaIdx), out c);
                if (c == null || c.Length == 0 || c[0] == 0)
                {
                    return true;
                }
                int pos = 1;
                while (pos + 4 <= c.Length)
                {
                    int bank = c[pos];
                    int pointer = Inventory.Be16(c, pos + 1);
                    int words = c[pos + 3];
                    int matchAt = pos + 4 + 4 * words;
                    if (matchAt >= c.Length)
                    {
                        return false;
                    }
                    if (words > 0)
                    {
                        bool equal = bank <= 3 && pointer + words <= tag.Banks[bank].Length;
                        for (int w = 0; equal && w < words; w++)
                        {
                            int m = Inventory.Be16(c, pos + 4 + 2 * w);
                            int p = Inventory.Be16(c, pos + 4 + 2 * words + 2 * w);
                            equal = (tag.Banks[bank][pointer + w] & m) == (p & m);
                        }
                        if (equal != (c[matchAt] != 0))
                        {
                            return false;
                        }
                    }
                    pos = matchAt + 1;
                }
                return true;
            }
        }

        private static List<byte> Ok(byte seq)
        {
            return new List<byte> { seq, 0 };
        }

        private static List<byte> Fail(byte seq, byte result, byte detail)
        {
            return new List<byte> { seq, result, detail, detail };
        }
    }
}
