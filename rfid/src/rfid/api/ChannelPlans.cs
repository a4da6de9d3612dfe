/*
 * Builds, once when the type initializes, a table from regulatory code to channel frequencies in
 * kHz. Each plan is either one evenly spaced run made by Range, or two runs concatenated by Join.
 * A joined plan can jump between its parts; for example, Japan 250 mW goes 916800, 918000, 919200,
 * 920400, then 920600, 920800. Several codes hold the same Etsi array instance, so any change to
 * that array would show under all of them.
 */
using System.Collections.Generic;

namespace rfid.api
{
    /// <summary>
    /// Channel plans of the regulatory codes: the channel frequencies in kHz, channel n (1-based)
    /// at position n - 1.
    /// </summary>
    internal static class ChannelPlans
    {
        /// <summary>
        /// ETSI EN 302 208: four channels 865.7-867.5 MHz, 600 kHz apart.
        /// </summary>
        private static readonly int[] Etsi = Range(865700, 600, 4);

        /// <summary>
        /// The 900 MHz channels added by the 800M/900M plans (916.3, 917.5, 918.7 MHz).
        /// </summary>
        private static readonly int[] Etsi900 = Range(916300, 1200, 3);

        /// <summary>
        /// This is declared after Etsi and Etsi900 because static initializers run in text order.
        /// If it were placed above them, those fields would still be null here, and Join or
        /// Etsi900[0] would throw while the type initializes. The 800M/900M 2-channel plan is
        /// Etsi's 865700, 866300, 866900, 867500 followed by 916300 and 917500, six entries in all.
        /// </summary>
        internal static readonly Dictionary<NGE_REGUALTORY_CODE, int[]> FrequencieskHz = new Dictionary<NGE_REGUALTORY_CODE, int[]>
        {
            // FCC part 15: 50 channels 902.75-927.25 MHz, 500 kHz apart.
            { NGE_REGUALTORY_CODE.FCC_USA, Range(902750, 500, 50) },
            { NGE_REGUALTORY_CODE.ETSI_EU, Etsi },
            { NGE_REGUALTORY_CODE.AUSTRALIA_FCC, Range(920250, 500, 12) },
            { NGE_REGUALTORY_CODE.BANGLADESH_FCC, Range(925250, 500, 4) },
            { NGE_REGUALTORY_CODE.BRAZIL_FCC, Join(Range(902750, 500, 10), Range(915250, 500, 25)) },
            { NGE_REGUALTORY_CODE.CHINA_FCC, Range(920625, 250, 16) },
            { NGE_REGUALTORY_CODE.HONGKONG_FCC, Range(920250, 500, 10) },
            { NGE_REGUALTORY_CODE.HONGKONG_ETSI, Etsi },
            { NGE_REGUALTORY_CODE.INDIA_ETSI, Range(865700, 600, 3) },
            { NGE_REGUALTORY_CODE.INDONESIA_FCC, Range(923250, 500, 4) },
            { NGE_REGUALTORY_CODE.JAPAN_FCC_LBT, Range(916800, 1200, 4) },
            { NGE_REGUALTORY_CODE.JAPAN_FCC_250MW, Join(Range(916800, 1200, 4), Range(920600, 200, 2)) },
            { NGE_REGUALTORY_CODE.MALAYSIA_FCC, Range(919250, 500, 8) },
            { NGE_REGUALTORY_CODE.NEWZEALAND_FCC, Range(921750, 500, 12) },
            { NGE_REGUALTORY_CODE.NEWZEALAND_ETSI, Etsi },
            { NGE_REGUALTORY_CODE.PERU_FCC, Range(915250, 500, 25) },
            { NGE_REGUALTORY_CODE.PHILIPPINES_FCC, Range(918250, 500, 4) },
            { NGE_REGUALTORY_CODE.RUSSIA_ETSI, Range(866300, 600, 3) },
            { NGE_REGUALTORY_CODE.SINGAPORE_FCC, Range(920250, 500, 10) },
            { NGE_REGUALTORY_CODE.SOUTHKOREA_FCC, Range(917300, 600, 6) },
            { NGE_REGUALTORY_CODE.SRILANKA_FCC, Range(920250, 500, 8) },
            { NGE_REGUALTORY_CODE.TAIWAN_FCC, Range(922250, 500, 12) },
            { NGE_REGUALTORY_CODE.URUGUAY_FCC, Range(916250, 500, 24) },
            { NGE_REGUALTORY_CODE.VIETNAM_FCC, Range(920250, 500, 6) },
            { NGE_REGUALTORY_CODE.VIETNAM_ETSI, Range(866300, 600, 3) },
            { NGE_REGUALTORY_CODE.CHILE_FCC, Range(916250, 500, 24) },
            { NGE_REGUALTORY_CODE.VENEZUELA_FCC, Range(922250, 500, 12) },
            { NGE_REGUALTORY_CODE.ISRAEL_FCC, Range(915250, 500, 4) },
            { NGE_REGUALTORY_CODE.ALGERIA_FCC, Range(925250, 500, 2) },
            { NGE_REGUALTORY_CODE.COLOMBIA_FCC, Range(915250, 500, 25) },
            { NGE_REGUALTORY_CODE.COSTARICA_FCC, Range(920250, 500, 16) },
            { NGE_REGUALTORY_CODE.EGYPT_ETSI, Etsi },
            { NGE_REGUALTORY_CODE.KAZAKHSTAN_ETSI, Etsi },
            { NGE_REGUALTORY_CODE.KUWAIT_ETSI, Etsi },
            { NGE_REGUALTORY_CODE.UKRAINE_ETSI, Etsi },
            { NGE_REGUALTORY_CODE.PAKISTAN_ETSI, Etsi },
            { NGE_REGUALTORY_CODE.LAOS_ETSI, Etsi },
            { NGE_REGUALTORY_CODE.LAOS_FCC, Range(920250, 500, 6) },
            { NGE_REGUALTORY_CODE.CAMBODIA_ETSI, Etsi },
            { NGE_REGUALTORY_CODE.MACAO_FCC, Range(920250, 500, 10) },
            { NGE_REGUALTORY_CODE.HONDURAS_FCC, Range(915250, 500, 25) },
            { NGE_REGUALTORY_CODE.ETSI_EU_800M_900M_2_CHANNEL, Join(Etsi, new int[] { Etsi900[0], Etsi900[1] }) },
            { NGE_REGUALTORY_CODE.ETSI_EU_800M_900M_3_CHANNEL, Join(Etsi, Etsi900) },
            { NGE_REGUALTORY_CODE.RUSSIA_ETSI_800M_900M_3_CHANNEL, Join(Range(866300, 600, 3), Etsi900) }
        };

        /// <summary>
        /// Length of the longest plan, the channel entries a region change rewrites.
        /// </summary>
        internal const int MaxChannels = 50;

        /// <summary>
        /// Returns count frequencies starting at firstkHz, stepkHz apart. For example,
        /// Range(920250, 500, 4) gives 920250, 920750, 921250, 921750. A count of 0 gives an empty
        /// array.
        /// </summary>
        private static int[] Range(int firstkHz, int stepkHz, int count)
        {
            int[] frequencies = new int[count];
            for (int i = 0; i < count; i++)
            {
                // Each value is computed from its index, so the last FCC channel is 902750 + 500 *
                // 49 = 927250. This is far inside int range.
                frequencies[i] = firstkHz + stepkHz * i;
            }
            return frequencies;
        }

        /// <summary>
        /// Copies both arrays into a new one, first's entries and then second's, so the shared Etsi
        /// array is never changed. For example, Brazil is 10 channels from 902750 followed by 25
        /// from 915250, 35 in all.
        /// </summary>
        private static int[] Join(int[] first, int[] second)
        {
            int[] frequencies = new int[first.Length + second.Length];
            first.CopyTo(frequencies, 0);
            second.CopyTo(frequencies, first.Length);
            return frequencies;
        }
    }
}
