/*
 * Groups integer constants that serve as domain standard indexes. The class has no behavior, and
 * the values are not contiguous, so code that uses them must match each value exactly rather than
 * treat them as a range.
 */
using System;

namespace rfid.api.NGEAPIAdapter
{
    class Constants
    {
		public const Int32 DOMAIN_ETSI_302_208_STD_INDEX_NEWETSI_GENERIC = 2;
		public const Int32 DOMAIN_FCC_Part_15_STD_INDEX_KOREA_FHSS = 4;
		public const Int32 DOMAIN_ETSI_302_208_STD_INDEX_HONG_KONG_1 = 6;
		public const Int32 DOMAIN_STD_INDEX_Japan_Generic = 12;
		public const Int32 DOMAIN_STD_INDEX_Japan_LBT = 18;
		public const Int32 DOMAIN_STD_INDEX_Israel = 22;
		public const Int32 DOMAIN_STD_INDEX_Vietnam_ETSI = 24;
		public const Int32 DOMAIN_STD_INDEX_India = 25;
		public const Int32 DOMAIN_STD_INDEX_LAOS_ETSI = 28;
		public const Int32 DOMAIN_STD_INDEX_CAMBODIA_ETSI = 31;

	}
}
