/*
 * Maps each listed country to its ISO 3166-1 numeric code, so casting a member to int gives the
 * three-digit country number.
 */
namespace rfid.api.NGEAPIAdapter
{
    internal enum ECountryCode
    {
        /// <summary>
        /// C# has no octal literals, so leading zeros are only padding: 032 is thirty-two, matching
        /// the three-digit ISO form.
        /// </summary>
        COUNTRY_ARGENTINA = 032,
        COUNTRY_AUSTRALIA = 036,
        COUNTRY_BANGLADESH = 050,
        COUNTRY_BRAZIL = 076,
        COUNTRY_CAMBODIA = 116,
        COUNTRY_CANADA = 124,
        COUNTRY_CHILE = 152,
        COUNTRY_CHINA = 156,
        COUNTRY_COLOMBIA = 170,
        COUNTRY_HONG_KONG = 344,
        COUNTRY_INDIA = 356,
        COUNTRY_INDONESIA = 360,
        COUNTRY_ISRAEL = 376,
        COUNTRY_JAPAN = 392,
        COUNTRY_KOREA_REPUBLIC = 410,
        COUNTRY_LAOS = 418,
        COUNTRY_MALAYSIA = 458,
        COUNTRY_MEXICO = 484,
        COUNTRY_NEW_ZEALAND = 554,
        COUNTRY_PERU = 604,
        COUNTRY_PHILIPPINES = 608,
        COUNTRY_RUSSIA = 643,
        COUNTRY_SAUDI_ARABIA = 682,
        COUNTRY_SINGAPORE = 702,
        COUNTRY_SOUTH_AFRICA = 710,
        /// <summary>
        /// Members are ordered by name, not by value, so Sri Lanka's 144 sits among larger numbers;
        /// do not rely on declaration order for sorting.
        /// </summary>
        COUNTRY_SRI_LANKA = 144,
        COUNTRY_TAIWAN = 158,
        COUNTRY_THAILAND = 764,
        COUNTRY_TURKEY = 792,
        COUNTRY_UNITED_ARAB_EMIRATES = 784,
        COUNTRY_UNITED_KINGDOM = 826,
        COUNTRY_UNITED_STATES = 840,
        COUNTRY_URUGUAY = 858,
        COUNTRY_VENEZUELA = 862,
        COUNTRY_VIETNAM = 704
    }
}
