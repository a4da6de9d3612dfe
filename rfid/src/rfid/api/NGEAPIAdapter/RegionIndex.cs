/*
 * Gives explicit numeric indexes to a set of regulatory regions; the values are sparse, so the
 * members cannot be treated as a contiguous range.
 */
namespace rfid.api.NGEAPIAdapter
{
    internal enum RegionIndex
    {
        DOMAIN_ETSI_302_208_STD_INDEX_NEWETSI_GENERIC = 2,
        DOMAIN_FCC_Part_15_STD_INDEX_KOREA_FHSS = 4,
        DOMAIN_ETSI_302_208_STD_INDEX_HONG_KONG_1 = 6,
        DOMAIN_STD_INDEX_Japan_Generic = 12,
        DOMAIN_STD_INDEX_Japan_LBT = 18,
        DOMAIN_STD_INDEX_Israel = 22,
        DOMAIN_STD_INDEX_Vietnam_ETSI = 24,
        DOMAIN_STD_INDEX_India = 25,
        DOMAIN_STD_INDEX_LAOS_ETSI = 28,
        DOMAIN_STD_INDEX_CAMBODIA_ETSI = 31
    }
}
