namespace rfid.api.NGEAPIAdapter
{
    /// <summary>
    /// Forward Link Modulation type - PR_ASK / SSB_ASK / DSB_ASK
    /// </summary>
    internal enum EC1G2ForwardLinkModulation
    {
        /// <summary>
        /// PR_ASK
        /// </summary>
        C1G2ForwardLinkModulation_PR_ASK = 0,
        /// <summary>
        /// SSB_ASK
        /// </summary>
        C1G2ForwardLinkModulation_SSB_ASK,
        /// <summary>
        /// DSB_ASK
        /// </summary>
        C1G2ForwardLinkModulation_DSB_ASK
    }
}
