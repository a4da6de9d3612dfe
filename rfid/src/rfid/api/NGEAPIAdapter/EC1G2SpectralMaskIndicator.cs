namespace rfid.api.NGEAPIAdapter
{
    /// <summary>
    /// Spectral Mask Indicator - Unknown / SI / MI / DI
    /// </summary>
    internal enum EC1G2SpectralMaskIndicator
    {
        /// <summary>
        /// Unknown SMI
        /// </summary>
        C1G2SpectralMaskIndicator_Unknown = 0,
        /// <summary>
        /// SI
        /// </summary>
        C1G2SpectralMaskIndicator_SI,
        /// <summary>
        /// MI
        /// </summary>
        C1G2SpectralMaskIndicator_MI,
        /// <summary>
        /// DI
        /// </summary>
        C1G2SpectralMaskIndicator_DI
    };
}
