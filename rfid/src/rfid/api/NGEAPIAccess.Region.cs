using System;
using System.Collections.Generic;
using Zebra.NGE.API;

namespace rfid.api
{
    /// <summary>
    /// Regions: each NGE_REGUALTORY_CODE names a region and one of its standards (FCC_USA is
    /// region USA, standard FCC; JAPAN_FCC_LBT is region JAPAN, standard FCC_LBT), its channels
    /// come from ChannelPlans. The module stores the region code (NVM) and the channel entries
    /// (0x0801 + n - 1 for channel n) with the hop logic.
    /// </summary>
    internal partial class NGEAPIAccess
    {
        /// <summary>
        /// Maximum power written into the channel entries, in tenths of dBm.
        /// </summary>
        private const ushort ChannelMaxPower = 300;

        internal override RFIDResults GetSupportedRegionList(IntPtr hReaderManagementHandle, ref string[] regionList)
        {
            List<string> regions = new List<string>();
            foreach (NGE_REGUALTORY_CODE code in RegionCodes())
            {
                string region = RegionName(code);
                if (!regions.Contains(region))
                {
                    regions.Add(region);
                }
            }
            regionList = regions.ToArray();
            return RFIDResults.RFID_API_SUCCESS;
        }

        internal override RFIDResults GetRegionStandardList(IntPtr hReaderManagementHandle, string regionName, ref ReaderRegion.CommunicationStandardInfo[] standardInfo)
        {
            List<ReaderRegion.CommunicationStandardInfo> standards = new List<ReaderRegion.CommunicationStandardInfo>();
            foreach (NGE_REGUALTORY_CODE code in RegionCodes())
            {
                if (string.Equals(RegionName(code), regionName, StringComparison.OrdinalIgnoreCase))
                {
                    int[] frequencies = ChannelPlans.FrequencieskHz[code];
                    standards.Add(StandardInfo(code, AllChannels(frequencies.Length)));
                }
            }
            if (standards.Count == 0)
            {
                return Fail(new Zebra.NGE.API.InvalidUsageException("Unknown region " + regionName, NGE_API_STATUS.NGE_API_ERROR_UNSUPPORTED_PARAMID));
            }
            standardInfo = standards.ToArray();
            return RFIDResults.RFID_API_SUCCESS;
        }

        internal override RFIDResults GetActiveRegion(IntPtr hReaderManagementHandle, ref ReaderRegion.ActiveRegionInfo activeRegionInfo)
        {
            NGE_REGUALTORY_CODE code;
            bool[] enabled;
            bool hopping;
            try
            {
                ReadActiveRegion(out code, out enabled, out hopping);
            }
            catch (Exception ex)
            {
                return Fail(ex);
            }
            activeRegionInfo.m_sRregionName = RegionName(code);
            activeRegionInfo.m_sStandardName = StandardName(code);
            activeRegionInfo.m_bIsHoppingOn = hopping;
            activeRegionInfo.m_ChanneIndexList = EnabledChannels(enabled);
            activeRegionInfo.m_ReualtoryCode = code;
            return RFIDResults.RFID_API_SUCCESS;
        }

        internal override RFIDResults GetActiveRegionStandardInfo(IntPtr hReaderManagementHandle, ref ReaderRegion.CommunicationStandardInfo standardInfo)
        {
            NGE_REGUALTORY_CODE code;
            bool[] enabled;
            bool hopping;
            try
            {
                ReadActiveRegion(out code, out enabled, out hopping);
            }
            catch (Exception ex)
            {
                return Fail(ex);
            }
            standardInfo = StandardInfo(code, EnabledChannels(enabled));
            return RFIDResults.RFID_API_SUCCESS;
        }

        /// <summary>
        /// Stores the region code and writes the region's channel table, every channel enabled;
        /// the entries past it (up to the longest plan) are disabled.
        /// </summary>
        internal override RFIDResults SetActiveRegion(IntPtr hReaderManagementHandle, string regionName, string standardName)
        {
            NGE_REGUALTORY_CODE code = NGE_REGUALTORY_CODE.NO_REGULATORY_SET;
            foreach (NGE_REGUALTORY_CODE candidate in RegionCodes())
            {
                if (string.Equals(RegionName(candidate), regionName, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(StandardName(candidate), standardName, StringComparison.OrdinalIgnoreCase))
                {
                    code = candidate;
                }
            }
            if (code == NGE_REGUALTORY_CODE.NO_REGULATORY_SET)
            {
                return Fail(new Zebra.NGE.API.InvalidUsageException("Unknown region " + regionName + " standard " + standardName, NGE_API_STATUS.NGE_API_ERROR_UNSUPPORTED_PARAMID));
            }
            int[] frequencies = ChannelPlans.FrequencieskHz[code];
            bool[] enabled = new bool[frequencies.Length];
            for (int i = 0; i < enabled.Length; i++)
            {
                enabled[i] = true;
            }
            try
            {
                NGEApi module = OpenModule();
                RegulatorRegion region = new RegulatorRegion();
                region.regionIdx = (ushort)code;
                module.Commands.NGE_setNVMParam(NGEConstants.NGE_PARAM_REGULATOR_REGION, region);
                WriteChannels(module, frequencies, enabled, ChannelPlans.MaxChannels, frequencies.Length > 1);
            }
            catch (Exception ex)
            {
                return Fail(ex);
            }
            return RFIDResults.RFID_API_SUCCESS;
        }

        /// <summary>
        /// Enables exactly the given channels (1-based, as ChannelIndexList numbers them) of the
        /// active region and sets the hop logic.
        /// </summary>
        internal override RFIDResults SetFrequencySetting(IntPtr hReaderManagementHandle, byte enableHopping, int[] channelIndexList)
        {
            try
            {
                NGEApi module = OpenModule();
                int[] frequencies = ChannelPlans.FrequencieskHz[ReadRegionCode(module)];
                bool[] enabled = new bool[frequencies.Length];
                foreach (int index in channelIndexList)
                {
                    if (index < 1 || index > frequencies.Length)
                    {
                        return Fail(new Zebra.NGE.API.InvalidUsageException("Channel index " + index + " is not in 1-" + frequencies.Length, NGE_API_STATUS.NGE_API_ERROR_UNSUPPORTED_PARAMID));
                    }
                    enabled[index - 1] = true;
                }
                WriteChannels(module, frequencies, enabled, frequencies.Length, enableHopping != 0);
            }
            catch (Exception ex)
            {
                return Fail(ex);
            }
            return RFIDResults.RFID_API_SUCCESS;
        }

        /// <summary>
        /// One line per channel of the active region: index, frequency and state. Answers from
        /// the module open on this backend's COM port.
        /// </summary>
        internal override List<string> GetChannelsStatus()
        {
            NGE_REGUALTORY_CODE code;
            bool[] enabled;
            bool hopping;
            try
            {
                ReadActiveRegion(out code, out enabled, out hopping);
            }
            catch (Exception ex)
            {
                throw new OperationFailureException(ex.Message, Fail(ex), false);
            }
            int[] frequencies = ChannelPlans.FrequencieskHz[code];
            List<string> status = new List<string>();
            for (int i = 0; i < enabled.Length; i++)
            {
                status.Add("Channel " + (i + 1) + " " + frequencies[i] + " kHz " + (enabled[i] ? "Enabled" : "Disabled"));
            }
            return status;
        }

        /// <summary>
        /// The codes that name a region, in their order (neither NO_REGULATORY_SET nor the count
        /// marker has a plan).
        /// </summary>
        private static List<NGE_REGUALTORY_CODE> RegionCodes()
        {
            List<NGE_REGUALTORY_CODE> codes = new List<NGE_REGUALTORY_CODE>();
            foreach (NGE_REGUALTORY_CODE code in Enum.GetValues(typeof(NGE_REGUALTORY_CODE)))
            {
                if (ChannelPlans.FrequencieskHz.ContainsKey(code))
                {
                    codes.Add(code);
                }
            }
            return codes;
        }

        private NGEApi OpenModule()
        {
            NGEApi module = Module;
            if (module == null)
            {
                throw new InvalidOperationException("Not connected to " + m_sComport);
            }
            return module;
        }

        /// <summary>
        /// The region code stored in the module, the state of each channel of its plan and the
        /// hop logic.
        /// </summary>
        private void ReadActiveRegion(out NGE_REGUALTORY_CODE code, out bool[] enabled, out bool hopping)
        {
            NGEApi module = OpenModule();
            code = ReadRegionCode(module);
            int[] frequencies = ChannelPlans.FrequencieskHz[code];
            enabled = new bool[frequencies.Length];
            for (int i = 0; i < enabled.Length; i++)
            {
                Channel channel = new Channel();
                module.Commands.NGE_getParam((ushort)(NGEConstants.NGE_PARAM_BASE_REG_OP_FREQ + i), channel);
                enabled[i] = channel.Enable != 0;
            }
            HopLogic hopLogic = new HopLogic();
            module.Commands.NGE_getParam(NGEConstants.NGE_PARAM_REGULATOR_HOPLOGIC, hopLogic);
            hopping = hopLogic.Hoplogic != 0;
        }

        /// <summary>
        /// The region code stored in the module; fails when it names no region.
        /// </summary>
        private static NGE_REGUALTORY_CODE ReadRegionCode(NGEApi module)
        {
            RegulatorRegion region = new RegulatorRegion();
            module.Commands.NGE_getNVMParam(NGEConstants.NGE_PARAM_REGULATOR_REGION, region);
            NGE_REGUALTORY_CODE code = (NGE_REGUALTORY_CODE)region.regionIdx;
            if (!ChannelPlans.FrequencieskHz.ContainsKey(code))
            {
                throw new InvalidOperationException("No region is set in the module (code " + region.regionIdx + ")");
            }
            return code;
        }

        /// <summary>
        /// Writes channel entries 1..count (those past the plan disabled) and the hop logic.
        /// </summary>
        private static void WriteChannels(NGEApi module, int[] frequencies, bool[] enabled, int count, bool hopping)
        {
            for (int i = 0; i < count; i++)
            {
                Channel channel = new Channel();
                channel.Enable = (byte)(i < frequencies.Length && enabled[i] ? 1 : 0);
                channel.FreqkHz = i < frequencies.Length ? (uint)frequencies[i] : 0;
                channel.MaxPwrValue = ChannelMaxPower;
                module.Commands.NGE_setParam((ushort)(NGEConstants.NGE_PARAM_BASE_REG_OP_FREQ + i), channel);
            }
            HopLogic hopLogic = new HopLogic();
            hopLogic.Hoplogic = (byte)(hopping ? 1 : 0);
            module.Commands.NGE_setParam(NGEConstants.NGE_PARAM_REGULATOR_HOPLOGIC, hopLogic);
        }

        /// <summary>
        /// A standard of a region with the given channels (1-based) and their frequencies.
        /// </summary>
        private static ReaderRegion.CommunicationStandardInfo StandardInfo(NGE_REGUALTORY_CODE code, int[] channels)
        {
            int[] frequencies = ChannelPlans.FrequencieskHz[code];
            ReaderRegion.CommunicationStandardInfo info = new ReaderRegion.CommunicationStandardInfo();
            info.m_sRregionName = RegionName(code);
            info.m_sStandardName = StandardName(code);
            info.m_bIsHoppingConfigurable = frequencies.Length > 1;
            info.m_ChanneIndexList = channels;
            info.m_ChanneFrequencyValueList = new int[channels.Length];
            for (int i = 0; i < channels.Length; i++)
            {
                info.m_ChanneFrequencyValueList[i] = frequencies[channels[i] - 1];
            }
            return info;
        }

        private static int[] AllChannels(int count)
        {
            int[] channels = new int[count];
            for (int i = 0; i < count; i++)
            {
                channels[i] = i + 1;
            }
            return channels;
        }

        private static int[] EnabledChannels(bool[] enabled)
        {
            List<int> channels = new List<int>();
            for (int i = 0; i < enabled.Length; i++)
            {
                if (enabled[i])
                {
                    channels.Add(i + 1);
                }
            }
            return channels.ToArray();
        }

        /// <summary>
        /// The region part of a code's name: the first word, or the second after a leading
        /// FCC/ETSI.
        /// </summary>
        private static string RegionName(NGE_REGUALTORY_CODE code)
        {
            string[] words = code.ToString().Split('_');
            return words[RegionWord(words)];
        }

        /// <summary>
        /// The words of a code's name other than its region part.
        /// </summary>
        private static string StandardName(NGE_REGUALTORY_CODE code)
        {
            List<string> words = new List<string>(code.ToString().Split('_'));
            words.RemoveAt(RegionWord(words.ToArray()));
            return string.Join("_", words);
        }

        private static int RegionWord(string[] words)
        {
            return words[0] == "FCC" || words[0] == "ETSI" ? 1 : 0;
        }
    }
}
