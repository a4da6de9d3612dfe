/*
 * Regulatory region codes with explicit values 0 to 44. NO_REGULATORY_SET is 0, so it is what a
 * zero-initialised field reads as.
 */
namespace rfid.api
{
	public enum NGE_REGUALTORY_CODE
	{
		NO_REGULATORY_SET = 0,
		FCC_USA = 1,
		ETSI_EU = 2,
		AUSTRALIA_FCC = 3,
		BANGLADESH_FCC = 4,
		BRAZIL_FCC = 5,
		CHINA_FCC = 6,
		HONGKONG_FCC = 7,
		HONGKONG_ETSI = 8,
		INDIA_ETSI = 9,
		INDONESIA_FCC = 10,
		JAPAN_FCC_LBT = 11,
		JAPAN_FCC_250MW = 12,
		MALAYSIA_FCC = 13,
		NEWZEALAND_FCC = 14,
		NEWZEALAND_ETSI = 15,
		PERU_FCC = 16,
		PHILIPPINES_FCC = 17,
		RUSSIA_ETSI = 18,
		SINGAPORE_FCC = 19,
		SOUTHKOREA_FCC = 20,
		SRILANKA_FCC = 21,
		TAIWAN_FCC = 22,
		URUGUAY_FCC = 23,
		VIETNAM_FCC = 24,
		VIETNAM_ETSI = 25,
		CHILE_FCC = 26,
		VENEZUELA_FCC = 27,
		ISRAEL_FCC = 28,
		ALGERIA_FCC = 29,
		COLOMBIA_FCC = 30,
		COSTARICA_FCC = 31,
		EGYPT_ETSI = 32,
		KAZAKHSTAN_ETSI = 33,
		KUWAIT_ETSI = 34,
		UKRAINE_ETSI = 35,
		PAKISTAN_ETSI = 36,
		LAOS_ETSI = 37,
		LAOS_FCC = 38,
		CAMBODIA_ETSI = 39,
		MACAO_FCC = 40,
		HONDURAS_FCC = 41,
		ETSI_EU_800M_900M_2_CHANNEL = 42,
		ETSI_EU_800M_900M_3_CHANNEL = 43,
		RUSSIA_ETSI_800M_900M_3_CHANNEL = 44,
		/// <summary>
		/// This member is implicitly 45, one past the last real code. It can serve as an exclusive
		/// upper bound or as the count of the codes before it, and it names no region.
		/// </summary>
		MAX_NGE_REGUALTORY_CODE
	}
}
