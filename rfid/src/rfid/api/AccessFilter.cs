namespace rfid.api
{
    /// <summary>
    /// This class is used to tell the access operation to operate in 
    /// the specific matching tag. This is useful
    /// in cases where population is very large and Access operations
    /// need to be done on specific tags only.</summary>
    /// <remarks>
    /// This filter can be used with following Access operation only:
    /// 1. BlockWrite.
    /// 2. BlockErase.
    /// 3. BlockLock.
    /// 4. NxpEasAlarm.
    /// 5. NxpReadProtect.
    /// 6. NxpResetProtect.
    /// 7. NxpChangeConfig.
    /// 8. ImpinjQt.
    /// 9. Higgs3BlockPermalock
    /// Match pattern is used as defined by EPC specs.
    /// </remarks>
    public class AccessFilter
    {
        /// <summary>Contains filter for matching pattern.</summary>
        /// <remarks>Match pattern is used as defined by EPC specs. A single tag pattern can contain EPC, TID or user
        /// memory as the physical memory bank to specify the filter. AccessFilter contains two such patterns.</remarks>
        private MATCH_PATTERN m_eAccessFilterMatchPattern;

        /// <summary>Match pattern is used as defined by EPC specs.A single tag pattern can contain EPC, TID or user
        /// memory as the physical memory bank to specify the filter. AccessFilter contains two such patterns.
        /// </summary>
        public TagPatternBase TagPatternA;

        /// <summary>Match pattern is used as defined by EPC specs. A single tag pattern can contain EPC, TID or user
        /// memory as the physical memory bank to specify the filter. AccessFilter contains two such patterns.
        /// </summary>
        public TagPatternBase TagPatternB;

        /// <summary>This filter allows the attached reader's firmware to model
        /// variable tag backscatter strength and to filter tags accordingly.</summary> 
        private bool m_bUseRSSIRangeFilter;

        /// <summary>This filter allows the attached reader's firmware to model
        /// variable tag backscatter strength and to filter tags accordingly.</summary> 
        public RssiRangeFilter RssiRangeFilter;

        /// <summary>Constructor function for AccessFilter class.</summary>
        public AccessFilter()
        {
            // Both patterns are created up front, so callers can set their fields directly without
            // a null check.
            TagPatternA = new TagPatternBase();
            TagPatternB = new TagPatternBase();
            // Pattern A is the default match, so TagPatternB is ignored unless MatchPattern is
            // changed.
            m_eAccessFilterMatchPattern = MATCH_PATTERN.A;
            // RSSI filtering starts off. RssiRangeFilter is still created so that it can be filled
            // in before it is turned on.
            m_bUseRSSIRangeFilter = false;
            RssiRangeFilter = new RssiRangeFilter();
        }
        /// <summary>Property to set/ retrieve Match pattern.</summary>
        /// <remarks>Specify if the to be used filter should match A or B filter or both.
        /// this value can be A, B, AA, AB, BB, BA only.</remarks>
        public MATCH_PATTERN MatchPattern
        {
            get
            {
                return m_eAccessFilterMatchPattern;
            }
            set
            {
                // The setter accepts any enum value. The limit to A, B, AA, AB, BB and BA is only
                // stated in the documentation and is not checked here.
                m_eAccessFilterMatchPattern = value;
            }
        }

        /// <summary>Flag to enforce Minimum and Maximum RSSI filtering.</summary>
        /// <remarks>Contains tag patterens against which filtering needs to be done.
        ///  Only tag repsonses with specific RSSI range are passed to
        /// the handheld. It is used by internal CAPI, to verify its value and accordingly
        ///  modify parameters for reader. It is not reset by InventoryStop function or even CAPI::Terminate function.
        /// Users have to explicitly set it to false to disable RSSI based filtering.</remarks>
        public bool UseRSSIRangeFilter
        {
            get
            {
                return m_bUseRSSIRangeFilter;
            }
            set
            {
                // This flag is only stored. Nothing in this class clears it, so it stays set until
                // the caller changes it.
                m_bUseRSSIRangeFilter = value;
            }
        }
    }
}
