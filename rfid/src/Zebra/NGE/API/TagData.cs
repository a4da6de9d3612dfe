/*
 * Holds the data from one tag read, together with the result of an access operation on that tag.
 * Most fields are exposed as plain get/set properties. Only the TagID setter raises
 * PropertyChanged. The 32-bit xpc field is read as two 16-bit words through XPCW1 and XPCW2.
 */
using System;
using System.ComponentModel;
using rfid.api;

namespace Zebra.NGE.API
{
    public class TagData
    {
        internal string sTagID;
        /// <summary>
        /// Has no public setter, so only code inside this assembly can change it; TagIDAllocated
        /// only reads it.
        /// </summary>
        internal uint nTagIDAllocated;
        internal UInt16 pc;
        /// <summary>
        /// Packs two words: the low 16 bits are XPCW1 and the high 16 bits are XPCW2. For example,
        /// 0x12345678 gives XPCW1 = 0x5678 and XPCW2 = 0x1234.
        /// </summary>
        internal UInt32 xpc;
        internal UInt16 crc;
        internal UInt16 olioID;
        internal sbyte peakRSSI;
        internal UInt16 channelIndex;
        internal UInt16 tagSeenCount;
        internal DateTime tagEventTimeStamp;
        internal Int16 phaseInfo;
        internal byte m_brandValid;
        internal DateTime uISeenTime;

        internal ACCESS_OPERATION_CODE m_eOpCode;
        internal ACCESS_OPERATION_STATUS m_eOpStatus;
        internal MEMORY_BANK m_eMemoryBank;
        internal string m_MemoryBankData;
        /// <summary>
        /// These two are public fields, so callers can write them directly, without going through a
        /// property.
        /// </summary>
        public Int32 AccessOptErrorCode;
        public UInt32 m_nMemoryBankDataOffset;
        internal UInt16 m_ControlData;

        /// <summary>
        /// A separate public field; nothing in this class ties it to uISeenTime or UISeenTime.
        /// </summary>
        public DateTime SeenTime;

        public TagData()
        {
        }

        public string TagID
        {
            get { return sTagID; }
            // Stores the value and then raises PropertyChanged with "TagID". No other setter here
            // notifies, so listeners see changes to TagID only.
            set { sTagID = value; NotifyPropertyChanged("TagID"); }
        }
        public uint TagIDAllocated
        {
            get { return nTagIDAllocated; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String propertyName)
        {
            // With no subscribers the event is null, and invoking it would throw a
            // NullReferenceException.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public UInt16 PC
        {
            get { return pc; }
            set { pc = value; }
        }
        
        public UInt16 XPCW1
        {
            // The mask and cast keep only the low 16 bits of xpc.
            get { return (UInt16)(xpc & 0xffff); }
            // Only the low 16 bits of xpc are replaced, so XPCW2 keeps its value.
            set { xpc = (xpc & 0xffff0000) | value; }
        }
        
        public UInt16 XPCW2
        {
            // Shifting by 16 moves the high word down. There is no setter, so this word can only
            // change by writing xpc inside the assembly.
            get { return (UInt16)(xpc >> 16);}
        }

        public UInt16 CRC
        {
            get { return crc; }
            set { crc = value; }
        }

        public UInt16 OlioID
        {
            get { return olioID; }
            set { olioID = value; }
        }

        public DateTime UISeenTime
        {
            get { return uISeenTime; }
            set { uISeenTime = value; }
        }

        public sbyte PeakRSSI
        {
            get { return peakRSSI; }
            set { peakRSSI = value; }
        }

        public UInt16 ChannelIndex
        {
            get { return channelIndex; }
            set { channelIndex = value; }
        }

        public UInt16 TagSeenCount
        {
            get { return tagSeenCount; }
            set { tagSeenCount = value; }
        }

        /// <summary>
        /// Internal, so it is not visible outside this assembly, unlike the other properties.
        /// </summary>
        internal UInt16 ControlData
        {
            get { return m_ControlData; }
            set { m_ControlData = value; }
        }

        public DateTime TagEventTimeStamp
        {
            get { return tagEventTimeStamp; }
            set { tagEventTimeStamp = value; }
        }

        public Int16 PhaseInfo
        {
            get { return phaseInfo; }
            set { phaseInfo = value; }
        }

        public byte BrandValid
        {
            get { return m_brandValid; }
            set { m_brandValid = value; }
        }

        public MEMORY_BANK MemoryBank
        {
            get { return m_eMemoryBank; }
            set { m_eMemoryBank = value; }
        }

        public ACCESS_OPERATION_CODE OpCode
        {
            get { return m_eOpCode; }
            set { m_eOpCode = value; }
        }

        public ACCESS_OPERATION_STATUS ACCESS_OPERATION_STATUS
        {
            get { return m_eOpStatus; }
            set { m_eOpStatus = value; }
        }

        public string MemoryBankData
        {
            get { return m_MemoryBankData; }
            set { m_MemoryBankData = value; }
        }

        public UInt32 MemoryBankDataOffset
        {
            get { return m_nMemoryBankDataOffset; }
            set { m_nMemoryBankDataOffset = value; }
        }

       
    }
}
