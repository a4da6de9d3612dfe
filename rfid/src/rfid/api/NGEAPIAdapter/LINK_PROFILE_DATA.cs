/*
 * Carries the settings of one link profile: forward link modulation, spectral mask, the BDR, M, DR
 * and PIE values, the Tari minimum, maximum and step, and a start id. All fields are public and
 * can be changed after construction.
 */
namespace rfid.api.NGEAPIAdapter
{
    class LINK_PROFILE_DATA
    {        
		public EC1G2ForwardLinkModulation forwardLinkModulation;
		public EC1G2SpectralMaskIndicator spectralMaskIndicator;
		public uint BDRValue;
		public EC1G2MValue MValue;
		public EC1G2DRValue DRValue;
		public uint PIEValue;
		public uint minTari;
		public uint maxTari;
		public uint stepTari;
		public ushort radioLPStartId;

		//Constructor
		public LINK_PROFILE_DATA(EC1G2ForwardLinkModulation forwardLinkModulation, EC1G2SpectralMaskIndicator spectralMaskIndicator, uint BDRValue, EC1G2MValue MValue, EC1G2DRValue DRValue, uint PIEValue, uint minTari, uint maxTari, uint stepTari, ushort radioLPStartId)
		{
			// Each argument is copied into the field of the same name with no range check, so a
			// minTari above maxTari is accepted as given.
			this.forwardLinkModulation = forwardLinkModulation;
			this.spectralMaskIndicator = spectralMaskIndicator;
			this.BDRValue = BDRValue;
			this.MValue = MValue;
			this.DRValue = DRValue;
			this.PIEValue = PIEValue;
			this.minTari = minTari;
			this.maxTari = maxTari;
			this.stepTari = stepTari;
			this.radioLPStartId = radioLPStartId;
		}
    }
}
