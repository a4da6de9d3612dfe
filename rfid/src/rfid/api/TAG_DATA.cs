using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
    /// <summary>
    /// Sequential layout mirrors the native tag record. Field order and widths set every offset, so
    /// do not reorder, retype or drop fields, including the reserved ones.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct TAG_DATA
    {
        [MarshalAs(UnmanagedType.Struct)]
        public STRUCT_INFO structInfo;
        /// <summary>
        /// Points to tagIDLength valid bytes inside a buffer of tagIDAllocated bytes. The length
        /// never needs to exceed the allocation.
        /// </summary>
        public IntPtr pTagID;
        public UInt32 tagIDLength;
        public UInt32 tagIDAllocated;
        public UInt16 PC;
        public UInt32 XPC;
        public UInt16 CRC;
        public UInt16 antennaID;
        [MarshalAs(UnmanagedType.Struct)]
        public SEEN_TIME seenTime;
        /// <summary>
        /// Signed byte, so peak RSSI values run from -128 to 127.
        /// </summary>
        public SByte peakRSSI;
        public UInt16 channelIndex;
        public UInt16 tagSeenCount;
        public ACCESS_OPERATION_CODE opCode;
        public ACCESS_OPERATION_STATUS opStatus;

        public MEMORY_BANK memoryBank;
        /// <summary>
        /// Holds memoryBankDataLength valid bytes, starting memoryBankDataByteOffset into the bank.
        /// </summary>
        public IntPtr pMemoryBankData;
        public UInt32 memoryBankDataByteOffset;
        public UInt32 memoryBankDataLength; // Length of Memory Bank Data
        public UInt32 memoryBankDataAllocated; // Allocated Length of Memory Bank Data

        public TAG_EVENT tagEvent;
        public SYSTEMTIME tagEventTimeStamp;
        public IntPtr lpLocation;

        public IntPtr lpAccessOperationResult;
        public UInt16 transmitPort; // Transmit Port (eg: antenna port to send query) Used when dynamic power is on. (Ex: fx9600) 
        public UInt16 receivePort; // Receive Port (eg: antenna port where tag is heard) 
        public IntPtr lpZoneInformation;
        public Int16 phaseInfo; // Phase Information (if available) 
        /// <summary>
        /// A single byte used as a flag rather than a marshalled bool, so it stays one byte wide.
        /// </summary>
        public Byte brandValid; // TID information (if available) 
        public UInt16 reserved;
        /// <summary>
        /// Five pointer-sized reserved slots. Keeping the count keeps the struct size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public IntPtr[] lpReserved;
    }
}
