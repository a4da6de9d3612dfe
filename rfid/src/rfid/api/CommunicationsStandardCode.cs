/*
 * Lists the regulatory communications standards, with explicit values 0 through 34 and no gaps.
 * The underlying type is int, so each value takes four bytes wherever it is marshaled.
 */
namespace rfid.api
{
	public enum CommunicationsStandardCode
	{
		/// <summary>
		/// This member is 0, so a default or zero-initialised variable of this type reads as
		/// unspecified rather than as a real standard.
		/// </summary>
		CommunicationsStandard_Unspecified = 0,
		CommunicationsStandard_US_FCC_Part_15 = 1,
		CommunicationsStandard_ETSI_302_208 = 2,
		CommunicationsStandard_ETSI_300_220 = 3,
		CommunicationsStandard_Australia_LIPD_1W = 4,
		CommunicationsStandard_Australia_LIPD_4W = 5,
		CommunicationsStandard_Japan_ARIB_STD_T89 = 6,
		CommunicationsStandard_Hong_Kong_OFTA_1049 = 7,
		CommunicationsStandard_Taiwan_DGT_LP0002 = 8,
		CommunicationsStandard_Korea_MIC_Article_5_2 = 9,
		CommunicationsStandard__902_928_MHz_4W_Freq_Hop = 10,
		CommunicationsStandard_ETSI_302_208_2W_without_LBT = 11,
		CommunicationsStandard_Brazil_902_907DOT5_MHz_4W_Freq_Hop = 12,
		CommunicationsStandard_China_840DOT5_844DOT5_MHz_2W_Freq_Hop = 13,
		CommunicationsStandard_China_920DOT5_924DOT5_MHz_2W_Freq_Hop = 14,
		CommunicationsStandard_Hong_Kong_China_920_925_MHz_4W = 15,
		CommunicationsStandard_Israel_915_917_MHz = 16,
		CommunicationsStandard_Japan_952_954_MHz_4W_LBT = 17,
		CommunicationsStandard_Japan_952_955_MHz_20mW_LBT = 18,
		CommunicationsStandard__865_868_MHz_0DOT5W = 19,
		CommunicationsStandard_Korea_Rep_917_920DOT8_MHz_4W_HFSS_or_LBT = 20,
		CommunicationsStandard_Korea_Rep_917_923DOT5_MHz_200mW_HFSS_or_LBT = 21,
		CommunicationsStandard_Malaysia_866_869_MHz = 22,
		CommunicationsStandard_Malaysia_919_923_MHz_2W = 23,
		CommunicationsStandard_New_Zealand_864_868_MHz_4W = 24,
		CommunicationsStandard_Singapore_866_869_MHz_0DOT5W = 25,
		CommunicationsStandard_Singapore_920_925_MHz_2W = 26,
		CommunicationsStandard_South_Africa_915DOT4_919_MHz_4W_Freq_Hop = 27,
		CommunicationsStandard_South_Africa_919DOT2_921_MHz_4W_nonmodulated = 28,
		CommunicationsStandard_Taiwan_922_928_MHz_1W_Freq_Hop = 29,
		CommunicationsStandard_Taiwan_922_928_MHz_0DOT5W_Freq_Hop = 30,
		CommunicationsStandard_Thailand_920_925_MHz_4W_Freq_Hop = 31,
		CommunicationsStandard_Venezula_922_928_MHz = 32,
		CommunicationsStandard_Vietnam_866_869_MHz_0DOT5W = 33,
		/// <summary>
		/// C# does not check casts into an enum, so an integer above 34 coming from native code
		/// becomes an unnamed value without any error; check it with Enum.IsDefined before relying
		/// on it.
		/// </summary>
		CommunicationsStandard_Vietnam_920_925_MHz_2W = 34
	}
}
