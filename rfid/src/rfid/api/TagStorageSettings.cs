namespace rfid.api
{
    /// <summary>
    ///  The TagStorageSettings holds a set of properties that control how tags get stored onto the RFNetAPI.
    /// </summary>
    /// <remarks>
    /// These properties constrain the usage of the api to enable the firmware to better allocate its resources.
    /// In addition, the fields of information that are populated on the host with each tag read also have
    /// a direct impact on the internal memory allocation of the firmware.
    /// </remarks>
    public class TagStorageSettings
    {
        // Constants
        private const uint MAX_TAG_COUNT = 4096;
        /// <summary>
        /// These defaults mean 4096 tags, memory-bank buffers of 64 bytes and tag IDs of 12 bytes.
        /// </summary>
        private const uint MAX_SIZE_MEMORY_BANK = 64;
        private const uint MAX_TAGID_LENGTH = 12;

        // Declarations
        private uint m_nMaxTagCount;
        private uint m_nMaxMemoryBankByteCount;
        private uint m_nMaxTagIDByteCount;
        private TAG_FIELD m_nTagFields;
        private bool m_bEnableAccessReports;
        private bool m_bDiscardTagsOnInventoryStop;

        /// <summary>
        /// DiscardTagsOnInventoryStop is not set here, so it keeps the bool default of false.
        /// </summary>
        public TagStorageSettings()
        {
            // Default tag storage settings
            m_nMaxTagCount = MAX_TAG_COUNT;
            m_nMaxMemoryBankByteCount = MAX_SIZE_MEMORY_BANK;
            m_nMaxTagIDByteCount = MAX_TAGID_LENGTH;
            m_nTagFields = TAG_FIELD.ALL_TAG_FIELDS;
            m_bEnableAccessReports = false;
        }

        /// <summary>
        /// The access-report and discard flags are left at false. Tag fields default to all fields,
        /// as in the parameterless constructor.
        /// </summary>
        public TagStorageSettings(uint maxTagCount, uint maxSizeMemoryBank, uint maxTagIDByteCount)
        {
            // tag storage settings
            m_nMaxTagCount = maxTagCount;
            m_nMaxMemoryBankByteCount = maxSizeMemoryBank;
            m_nMaxTagIDByteCount = maxTagIDByteCount;
            m_nTagFields = TAG_FIELD.ALL_TAG_FIELDS;
        }

        /// <summary>
        /// None of the sizes are checked against the default constants, so values above those
        /// defaults are accepted here as given.
        /// </summary>
        public TagStorageSettings(uint maxTagCount, uint maxMemoryBankByteCount, uint maxTagIDByteCount, TAG_FIELD tagFields, bool enableAccessReports)
        {
            // tag storage settings
            m_nMaxTagCount = maxTagCount;
            m_nMaxMemoryBankByteCount = maxMemoryBankByteCount;
            m_nMaxTagIDByteCount = maxTagIDByteCount;
            m_nTagFields = tagFields;
            m_bEnableAccessReports = enableAccessReports;
        }

        /// <summary>
        /// Maximum number of unique tags that can be acquired/read by the firmware and stored in its local tag/inventory table.
        /// </summary>
        public uint MaxTagCount
        {
            get
            {
                return m_nMaxTagCount;
            }
            set
            {
                m_nMaxTagCount = value;
            }
        }

        /// <summary>
        /// Maximum size in bytes of a memory bank buffer.
        /// </summary>
        /// <remarks>
        /// The memory bank data is only available with the inventory in custom
        /// tag fields mode. In that mode, access operations may be specified to read and/or write memory banks
        /// into the tag storage buffers for each tag inventory cycle.
        /// </remarks>
        public uint MaxSizeMemoryBank
        {
            get
            {
                return m_nMaxMemoryBankByteCount;
            }
            set
            {
                m_nMaxMemoryBankByteCount = value;
            }
        }

        /// <summary>
        /// Maximum size in bytes of a tag ID stored in the tag/inventory table.
        /// </summary>
        public uint MaxTagIDLength
        {
            get
            {
                return m_nMaxTagIDByteCount;
            }
            set
            {
                m_nMaxTagIDByteCount = value;
            }
        }

        /// <summary>
        /// Bit-mask field that specifies what fields of information are stored for each tag.
        /// This mask must be formed with the TAG_FIELD enumeration. 
        /// </summary>
        /// <remarks>
        /// All tag fields that are used by the API are stored via the API and the client only needs
        /// to set tag fields to ALL_TAG_FIELDS unless memory banks are specified.
        /// </remarks>
        public TAG_FIELD TagFields
        {
            get
            {
                return m_nTagFields;
            }
            set
            {
                m_nTagFields = value;
            }
        }

        /// <summary>
        /// Controls the generation on tag access reports.
        /// </summary>
        /// <remarks>
        /// If true, specialized tag access report entries will be generated when tag access activity is detected.
        /// If false (default), generation of tag access reports is suppressed. 
        /// </remarks>
        public bool EnableAccessReports
        {
            get
            {
                return m_bEnableAccessReports;
            }
            set
            {
                m_bEnableAccessReports = value;
            }
        }

        public bool DiscardTagsOnInventoryStop
        {
            get
            {
                return m_bDiscardTagsOnInventoryStop;
            }
            set
            {
                m_bDiscardTagsOnInventoryStop = value;
            }
        }
    }
}
