using System;
using System.Runtime.InteropServices;

namespace rfid.api
{
    /// <summary>
    /// Sequential layout. The two single-byte flags sit together before reserved32.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct TAG_STORAGE_SETTINGS
    {
        public UInt32 maxTagCount; // Maximum number of tags to store (default - 10,000) (4 bytes)
        public UInt32 maxMemoryBankByteCount; // Per-tag memory bank byte count (default - 64) (4 bytes)
        public UInt32 maxTagIDByteCount; // Max tag length (Default: 12 bytes to support GID-96 tags) (4 bytes)
        /// <summary>
        /// Holds TAG_FIELD bits. ALL_TAG_FIELDS (8191) fits in 16 bits, but a flag above bit 15
        /// would not.
        /// </summary>
        public UInt16 tagFields; // A bitmap flag of enum TAG_FIELD to indicate the fields that need to be stored/reported (2 bytes)
        /// <summary>
        /// One-byte flag, 0 or non-zero.
        /// </summary>
        public Byte enableAccessReports; // Indicator to cache tag memory/write reports in a hash table keyed by tag ID. (1 byte)
        public Byte discardTagsOnInventoryStop; // Discard tag data structures that are inactive at the time of inventory stop
        public UInt32 reserved32;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public IntPtr[] lpReserved;
    }
}
