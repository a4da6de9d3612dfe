// Stand-in for the RFID module: one simulated Gen2 tag (memory banks, passwords, lock state).
using System.Collections.Generic;

namespace ReaderStandIn
{
    /// <summary>
    /// Gen2 tag memory in 16-bit words. Banks: 0 reserved (kill password words 0-1, access
    /// password words 2-3), 1 EPC (StoredCRC, PC, EPC words), 2 TID, 3 USER. Lock state per field
    /// (kill password, access password, EPC, TID, USER) is two bits: password-locked and
    /// permanent, as the Gen2 Lock command sets them.
    /// </summary>
    internal class Tag
    {
        public const int FieldKill = 0, FieldAccess = 1, FieldEpc = 2, FieldTid = 3, FieldUser = 4;

        public readonly ushort[][] Banks = new ushort[4][];
        public readonly bool[] PwdLocked = new bool[5];
        public readonly bool[] PermaLocked = new bool[5];
        public bool Killed;

        public Tag(string epc, string tid, uint killPwd, uint accessPwd, string user)
        {
            Banks[0] = new ushort[] { (ushort)(killPwd >> 16), (ushort)killPwd, (ushort)(accessPwd >> 16), (ushort)accessPwd };
            ushort[] epcWords = Words(epc);
            Banks[1] = new ushort[2 + 8];
            Banks[1][1] = (ushort)(epcWords.Length << 11);
            epcWords.CopyTo(Banks[1], 2);
            UpdateStoredCrc();
            Banks[2] = Words(tid);
            Banks[3] = new ushort[32];
            Words(user).CopyTo(Banks[3], 0);
            // The TID is factory programmed and permanently locked.
            PwdLocked[FieldTid] = true;
            PermaLocked[FieldTid] = true;
        }

        public uint KillPassword => (uint)(Banks[0][0] << 16 | Banks[0][1]);
        public uint AccessPassword => (uint)(Banks[0][2] << 16 | Banks[0][3]);
        public ushort PC => Banks[1][1];

        /// <summary>The EPC as the PC's length field gives it (in words).</summary>
        public byte[] Epc
        {
            get
            {
                int words = PC >> 11;
                if (words > Banks[1].Length - 2)
                {
                    words = Banks[1].Length - 2;
                }
                var epc = new byte[words * 2];
                for (int i = 0; i < words; i++)
                {
                    epc[2 * i] = (byte)(Banks[1][2 + i] >> 8);
                    epc[2 * i + 1] = (byte)Banks[1][2 + i];
                }
                return epc;
            }
        }

        /// <summary>Lock field that guards a word of a bank.</summary>
        public static int Field(int bank, int word)
        {
            switch (bank)
            {
                case 0: return word < 2 ? FieldKill : FieldAccess;
                case 1: return FieldEpc;
                case 2: return FieldTid;
                default: return FieldUser;
            }
        }

        /// <summary>
        /// Reads are refused only for password words that are locked (until secured, or always
        /// when also permanently locked).
        /// </summary>
        public bool CanRead(int bank, int word, bool secured)
        {
            if (bank != 0)
            {
                return true;
            }
            int f = Field(bank, word);
            return !PwdLocked[f] || (secured && !PermaLocked[f]);
        }

        public bool CanWrite(int bank, int word, bool secured)
        {
            int f = Field(bank, word);
            return !PwdLocked[f] || (secured && !PermaLocked[f]);
        }

        /// <summary>Bit of a bank at a bit address (MSB of word 0 is bit 0); false past the end.</summary>
        public bool Bit(int bank, int bitAddress, out bool inRange)
        {
            ushort[] mem = Banks[bank];
            int word = bitAddress / 16;
            inRange = bank >= 0 && bank < 4 && word < mem.Length;
            if (!inRange)
            {
                return false;
            }
            return (mem[word] & (0x8000 >> (bitAddress % 16))) != 0;
        }

        /// <summary>StoredCRC (EPC word 0) over PC and EPC, as a Gen2 tag computes it.</summary>
        public void UpdateStoredCrc()
        {
            int words = 1 + (PC >> 11);
            ushort crc = 0xFFFF;
            for (int i = 1; i <= words && i < Banks[1].Length; i++)
            {
                for (int b = 15; b >= 0; b--)
                {
                    bool bit = ((Banks[1][i] >> b) & 1) != 0;
                    bool top = (crc & 0x8000) != 0;
                    crc = (ushort)(crc << 1);
                    if (bit != top)
                    {
                        crc ^= 0x1021;
                    }
                }
            }
            Banks[1][0] = (ushort)~crc;
        }

        private static ushort[] Words(string hex)
        {
            var list = new List<ushort>();
            for (int i = 0; i + 4 <= hex.Length; i += 4)
            {
                list.Add(System.Convert.ToUInt16(hex.Substring(i, 4), 16));
            }
            return list.ToArray();
        }
    }
}
