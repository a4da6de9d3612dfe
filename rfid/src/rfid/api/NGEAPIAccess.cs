using System;
using System.Collections.Generic;
using System.Threading;
using Zebra.NGE.API;

namespace rfid.api
{
    /// <summary>
    /// Serial backend over the module's binary protocol (Zebra.NGE.API.NGEApi). One NGEApi is kept
    /// per COM port in static state: Connect opens it, a serial Login uses the open one (opening
    /// it only if none is open), Disconnect closes it. The jobs beyond connect, events and
    /// capabilities live in the NGEAPIAccess.*.cs parts.
    /// </summary>
    internal partial class NGEAPIAccess : RfidApi4Abstract
    {
        /// <summary>
        /// The open module of each COM port.
        /// </summary>
        private static readonly Dictionary<string, NGEApi> s_Modules = new Dictionary<string, NGEApi>();

        /// <summary>
        /// GPIO counts: the byte-wide GPIO masks carry eight pins, bits 0-3 the outputs (GPO 1-4)
        /// and bits 4-7 the inputs (GPI 1-4).
        /// </summary>
        internal const int NumGPIPorts = 4;
        internal const int NumGPOPorts = 4;

        /// <summary>
        /// Transmit power levels in hundredths of dBm, 10.00 to 30.00 dBm in 0.1 dB steps (the
        /// olio carries tenths of dBm).
        /// </summary>
        internal static readonly int[] TransmitPowerLevelValues = PowerLevels();

        /// <summary>
        /// The module has one fixed receive sensitivity.
        /// </summary>
        internal static readonly int[] ReceiveSensitivityValues = { 0 };

        /// <summary>
        /// Pause of the event poll when nothing is queued, in milliseconds.
        /// </summary>
        private const int EventPollIdleMs = 10;

        private readonly string m_sComport;
        private readonly int m_nBaudrate;
        private ERROR_INFO m_LastErrorInfo;
        private bool m_bHasLastError;

        internal NGEAPIAccess(string comport, int baudrate)
        {
            m_sComport = comport;
            m_nBaudrate = baudrate;
        }

        /// <summary>
        /// The open module of this backend's COM port, or null when none is open.
        /// </summary>
        internal NGEApi Module
        {
            get
            {
                lock (s_Modules)
                {
                    NGEApi module;
                    s_Modules.TryGetValue(m_sComport, out module);
                    return module;
                }
            }
        }

        internal static RFIDResults RFID_GetAvailableCOMPorts(ref List<string> comPorts, int baudrate)
        {
            comPorts = new List<string>(NGEApi.GetAvailableCOMPorts());
            return RFIDResults.RFID_API_SUCCESS;
        }

        #region Connection
        /// <summary>
        /// The COM port and baud rate given to the constructor name the module; host name, port
        /// and timeout do not apply.
        /// </summary>
        internal override RFIDResults Connect(ref IntPtr hReaderHandle, string hostName, uint port, uint timeoutMilliseconds, IntPtr reserved, ref SecureConnectionInfo secureConnectionInfo)
        {
            return Open();
        }

        internal override RFIDResults Login(ref IntPtr hReaderManagementHandle, LoginInfo loginInfo, READER_TYPE readerType, IntPtr reserved)
        {
            return Open();
        }

        internal override RFIDResults Disconnect(IntPtr hReaderHandle)
        {
            NGEApi module;
            lock (s_Modules)
            {
                if (!s_Modules.TryGetValue(m_sComport, out module))
                {
                    return RFIDResults.RFID_API_SUCCESS;
                }
                s_Modules.Remove(m_sComport);
            }
            try
            {
                module.NGE_Disconnect();
            }
            catch (Exception ex)
            {
                return Fail(ex);
            }
            return RFIDResults.RFID_API_SUCCESS;
        }

        /// <summary>
        /// Opens the module of the COM port unless it is open already, and maps one olio to each
        /// antenna (olio n serves antenna n).
        /// </summary>
        private RFIDResults Open()
        {
            lock (s_Modules)
            {
                if (s_Modules.ContainsKey(m_sComport))
                {
                    return RFIDResults.RFID_API_SUCCESS;
                }
                NGEApi module = null;
                try
                {
                    module = new NGEApi(m_sComport, m_nBaudrate);
                    module.NGE_Connect();
                    PixieModelInfo modelInfo = new PixieModelInfo();
                    module.Commands.NGE_getParam(NGEConstants.NGE_PARAM_NUMBER_OF_ANTENNAS, modelInfo);
                    module.AntennaOlioMap = new ushort[modelInfo.NumOfAntennas];
                    for (int i = 0; i < module.AntennaOlioMap.Length; i++)
                    {
                        module.AntennaOlioMap[i] = (ushort)(i + 1);
                    }
                }
                catch (Exception ex)
                {
                    if (module != null && module.Commands != null)
                    {
                        try { module.NGE_Disconnect(); } catch { }
                    }
                    return Fail(ex);
                }
                s_Modules[m_sComport] = module;
            }
            return RFIDResults.RFID_API_SUCCESS;
        }

        internal override RFIDResults SetTraceLevel(IntPtr hReaderHandle, uint traceLevel)
        {
            // The module keeps no trace level.
            return RFIDResults.RFID_API_SUCCESS;
        }

        internal override RFIDResults InitializeAccessSequence(IntPtr hReaderHandle)
        {
            // The module keeps no access-sequence object; access operations are set up per call.
            return RFIDResults.RFID_API_SUCCESS;
        }
        #endregion

        #region Antenna / olio mapping
        internal ushort OlioOfAntenna(ushort antennaID)
        {
            return Module.AntennaOlioMap[antennaID - 1];
        }

        /// <summary>
        /// Antenna id (1-based) of an olio, or 0 for an olio no antenna uses.
        /// </summary>
        internal ushort AntennaOfOlio(ushort olioID)
        {
            NGEApi module = Module;
            if (module == null || module.AntennaOlioMap == null)
            {
                return 0;
            }
            return (ushort)(Array.IndexOf(module.AntennaOlioMap, olioID) + 1);
        }
        #endregion

        #region Errors
        /// <summary>
        /// Maps a failure to its result and keeps it, time-stamped, for GetLastErrorInfo.
        /// </summary>
        internal RFIDResults Fail(Exception ex)
        {
            RFIDResults result = RFIDResults.RFID_API_UNKNOWN_ERROR;
            string status = ex.GetType().Name;
            if (ex is Zebra.NGE.API.OperationFailureException)
            {
                NGE_API_STATUS ngeStatus = ((Zebra.NGE.API.OperationFailureException)ex).Result;
                result = ToRFIDResults(ngeStatus);
                status = ngeStatus.ToString();
            }
            else if (ex is Zebra.NGE.API.InvalidUsageException)
            {
                result = RFIDResults.RFID_API_PARAM_ERROR;
            }
            m_LastErrorInfo = new ERROR_INFO();
            m_LastErrorInfo.errorTimeStamp = new SYSTEMTIME(DateTime.Now);
            m_LastErrorInfo.rfidStatusCode = result;
            m_LastErrorInfo.statusDesc = status;
            m_LastErrorInfo.vendorMessage = ex.Message;
            m_bHasLastError = true;
            return result;
        }

        private static RFIDResults ToRFIDResults(NGE_API_STATUS status)
        {
            switch (status)
            {
                case NGE_API_STATUS.NGE_API_STATUS_SUCCESS:
                    return RFIDResults.RFID_API_SUCCESS;
                case NGE_API_STATUS.NGE_BAUDRATE_UNSUPPORTED:
                case NGE_API_STATUS.NGE_API_ERROR_SET_LENGTH_TOO_LONG:
                case NGE_API_STATUS.NGE_API_ERROR_UNSUPPORTED_PARAMID:
                    return RFIDResults.RFID_API_PARAM_ERROR;
                case NGE_API_STATUS.NGE_API_ERROR_UNSUPPORTED_ACCESS:
                    return Unsupported;
                default:
                    return RFIDResults.RFID_API_UNKNOWN_ERROR;
            }
        }

        /// <summary>
        /// Hands out the last kept failure once; without one the exception falls back to
        /// GetErrorDescription.
        /// </summary>
        internal override RFIDResults GetLastErrorInfo(IntPtr hReaderHandle, ref ERROR_INFO errorInfo)
        {
            if (!m_bHasLastError)
            {
                return base.GetLastErrorInfo(hReaderHandle, ref errorInfo);
            }
            errorInfo = m_LastErrorInfo;
            m_bHasLastError = false;
            return RFIDResults.RFID_API_SUCCESS;
        }

        internal override RFIDResults GetErrorDescription(RFIDResults result, ref ERROR_DESC errorDesc)
        {
            errorDesc.statusDesc = result.ToString();
            return RFIDResults.RFID_API_SUCCESS;
        }
        #endregion

        #region Events
        internal override RFIDResults RegisterEventNotification(IntPtr hReaderHandle, Events.EventInfo eventInfo)
        {
            // The module reports every event; there is nothing to subscribe.
            return RFIDResults.RFID_API_SUCCESS;
        }

        internal override RFIDResults DeregisterEventNotification(IntPtr hReaderHandle, Events.EventInfo eventInfo)
        {
            return RFIDResults.RFID_API_SUCCESS;
        }

        /// <summary>
        /// Next queued event of the module, or NO_EVENT_SET after a short pause when none is
        /// queued or the module is closed.
        /// </summary>
        internal override NGE_EVENT_TYPE GetNGEEvents()
        {
            NGE_EVENT_TYPE eventType = NGE_EVENT_TYPE.NO_EVENT_SET;
            NGEApi module = Module;
            if (module != null)
            {
                eventType = module.GetNGEEvent();
            }
            if (eventType == NGE_EVENT_TYPE.NO_EVENT_SET)
            {
                Thread.Sleep(EventPollIdleMs);
            }
            return eventType;
        }

        /// <summary>
        /// The RFID_GetEventData overloads fill the given object with the next queued record and
        /// fail when none is left.
        /// </summary>
        internal override RFIDResults RFID_GetEventData(NGE_EVENT_TYPE eventType, AntennaEventData eventData)
        {
            NGEApi module = Module;
            AntennaEventData queued = module == null ? null : module.GetAntennaEventData();
            if (queued == null || eventData == null)
            {
                return NoEventData;
            }
            eventData.SetAntennaEventData(queued.AntennaID, queued.AntennaEvent);
            return RFIDResults.RFID_API_SUCCESS;
        }

        internal override RFIDResults RFID_GetEventData(NGE_EVENT_TYPE eventType, GPIEventData eventData)
        {
            NGEApi module = Module;
            GPIEventData queued = module == null ? null : module.GetgpiEventData();
            if (queued == null || eventData == null)
            {
                return NoEventData;
            }
            eventData.SetGPIEventData(queued.PortNumber, queued.GPIEvent);
            return RFIDResults.RFID_API_SUCCESS;
        }

        internal override RFIDResults RFID_GetEventData(NGE_EVENT_TYPE eventType, TemperatureAlarmData eventData)
        {
            NGEApi module = Module;
            TemperatureAlarmData queued = module == null ? null : module.GetTemperatureAlarmData();
            if (queued == null || eventData == null)
            {
                return NoEventData;
            }
            eventData.setSourceName(queued.SourceName);
            eventData.setCurrentTemperature(queued.CurrentTemperature);
            eventData.setAlarmLevel(queued.AlarmLevel);
            return RFIDResults.RFID_API_SUCCESS;
        }

        /// <summary>
        /// Answer of an event-data fetch with nothing queued.
        /// </summary>
        private const RFIDResults NoEventData = RFIDResults.RFID_API_UNKNOWN_ERROR;

        /// <summary>
        /// Up to numberOfTags queued tags, or null when none is queued.
        /// </summary>
        internal override TagData[] GetReadTags(IntPtr hReaderHandle, int numberOfTags, bool isUTCClockSupported)
        {
            NGEApi module = Module;
            List<Zebra.NGE.API.TagData> queued = module == null ? null : module.GetTagData(numberOfTags);
            if (queued == null || queued.Count == 0)
            {
                return null;
            }
            TagData[] tags = new TagData[queued.Count];
            for (int i = 0; i < tags.Length; i++)
            {
                tags[i] = ToTagData(queued[i]);
            }
            return tags;
        }

        /// <summary>
        /// A tag as the module reported it; the antenna is the one served by the olio the tag was
        /// read on, and the seen time is kept as UTC.
        /// </summary>
        internal TagData ToTagData(Zebra.NGE.API.TagData source)
        {
            TagData tag = new TagData();
            tag.m_sTagID = source.TagID;
            tag.m_PC = source.PC;
            tag.m_XPC = source.xpc;
            tag.m_CRC = source.CRC;
            tag.m_AntennaID = AntennaOfOlio(source.OlioID);
            tag.m_PeakRSSI = source.PeakRSSI;
            tag.m_ChannelIndex = source.ChannelIndex;
            tag.m_TagSeenCount = source.TagSeenCount;
            tag.m_PhaseInfo = source.PhaseInfo;
            tag.m_brandValid = source.BrandValid;
            tag.m_eOpCode = source.OpCode;
            tag.m_eOpStatus = source.ACCESS_OPERATION_STATUS;
            tag.m_eMemoryBank = source.MemoryBank;
            tag.m_MemoryBankData = source.MemoryBankData;
            tag.m_nMemoryBankDataOffset = source.MemoryBankDataOffset;
            tag.AccessOptErrorCode = source.AccessOptErrorCode;
            tag.m_tagEventTimeStamp = source.TagEventTimeStamp;
            tag.SeenTime.UTCTime.m_FirstSeenTimeStamp = source.SeenTime.ToUniversalTime();
            tag.SeenTime.UTCTime.m_LastSeenTimeStamp = tag.SeenTime.UTCTime.m_FirstSeenTimeStamp;
            return tag;
        }
        #endregion

        #region Capabilities
        /// <summary>
        /// Firmware version, model name, antenna count and hopping come from the module; the rest
        /// are this backend's figures, the region ones for the module's active region.
        /// </summary>
        internal override RFIDResults GetReaderCaps(IntPtr hReaderHandle, ReaderCapabilities readerCapabilities)
        {
            NGEApi module = Module;
            if (module == null)
            {
                return Fail(new InvalidOperationException("Not connected to " + m_sComport));
            }
            ReleaseVersion releaseVersion = new ReleaseVersion();
            PixieModelInfo modelInfo = new PixieModelInfo();
            RegulatorRegion region = new RegulatorRegion();
            HopLogic hopLogic = new HopLogic();
            try
            {
                module.Commands.NGE_getParam(NGEConstants.NGE_PARAM_FW_VERSION, releaseVersion);
                module.Commands.NGE_getParam(NGEConstants.NGE_PARAM_PIXIE_MODEL_NAME, modelInfo);
                module.Commands.NGE_getParam(NGEConstants.NGE_PARAM_NUMBER_OF_ANTENNAS, modelInfo);
                module.Commands.NGE_getNVMParam(NGEConstants.NGE_PARAM_REGULATOR_REGION, region);
                module.Commands.NGE_getParam(NGEConstants.NGE_PARAM_REGULATOR_HOPLOGIC, hopLogic);
            }
            catch (Exception ex)
            {
                return Fail(ex);
            }
            readerCapabilities.m_sFirwareVersion = string.Format("{0}.{1}.{2}.{3}", releaseVersion.major, releaseVersion.minor, releaseVersion.build, releaseVersion.flag);
            readerCapabilities.m_sModelName = modelInfo.ModelName;
            readerCapabilities.m_nNumAntennaSupported = (int)modelInfo.NumOfAntennas;
            readerCapabilities.m_nNumGPIPorts = NumGPIPorts;
            readerCapabilities.m_nNumGPOPorts = NumGPOPorts;
            readerCapabilities.m_bIsUTCClockSupported = true;
            readerCapabilities.m_bIsTagInventoryStateAwareSingulationSupported = true;
            readerCapabilities.m_nMaxNumOperationsInAccessSequence = Parameters.MAX_ACCESS_OPS;
            readerCapabilities.m_nMaxNumPreFilters = Parameters.MAX_SELECT_OPS;
            readerCapabilities.m_ReceiveSensitivityValues = ReceiveSensitivityValues;
            readerCapabilities.m_TransmitPowerLevelValues = TransmitPowerLevelValues;
            int countryCode;
            CommunicationsStandardCode standard;
            GetRegionFigures((NGE_REGUALTORY_CODE)region.regionIdx, out countryCode, out standard);
            readerCapabilities.m_nCountryCode = countryCode;
            readerCapabilities.m_eCommunicationStandard = standard;
            readerCapabilities.m_bIsHoppingEnabled = hopLogic.Hoplogic != 0;
            return RFIDResults.RFID_API_SUCCESS;
        }

        /// <summary>
        /// Numeric country codes (ISO 3166) by the country part of a region name.
        /// </summary>
        private static readonly Dictionary<string, int> s_CountryCodes = new Dictionary<string, int>
        {
            { "USA", 840 }, { "AUSTRALIA", 36 }, { "BANGLADESH", 50 }, { "BRAZIL", 76 }, { "CHINA", 156 },
            { "HONGKONG", 344 }, { "INDIA", 356 }, { "INDONESIA", 360 }, { "JAPAN", 392 }, { "MALAYSIA", 458 },
            { "NEWZEALAND", 554 }, { "PERU", 604 }, { "PHILIPPINES", 608 }, { "RUSSIA", 643 }, { "SINGAPORE", 702 },
            { "SOUTHKOREA", 410 }, { "SRILANKA", 144 }, { "TAIWAN", 158 }, { "URUGUAY", 858 }, { "VIETNAM", 704 },
            { "CHILE", 152 }, { "VENEZUELA", 862 }, { "ISRAEL", 376 }, { "ALGERIA", 12 }, { "COLOMBIA", 170 },
            { "COSTARICA", 188 }, { "EGYPT", 818 }, { "KAZAKHSTAN", 398 }, { "KUWAIT", 414 }, { "UKRAINE", 804 },
            { "PAKISTAN", 586 }, { "LAOS", 418 }, { "CAMBODIA", 116 }, { "MACAO", 446 }, { "HONDURAS", 340 }
        };

        /// <summary>
        /// Country code and standard of a region: the country part of its name gives the country
        /// code (0 for the EU regions), its rule set (FCC or else ETSI) the standard.
        /// </summary>
        internal static void GetRegionFigures(NGE_REGUALTORY_CODE region, out int countryCode, out CommunicationsStandardCode standard)
        {
            string name = region.ToString();
            string country = name.StartsWith("FCC_") ? "USA" : name.Split('_')[0];
            s_CountryCodes.TryGetValue(country, out countryCode);
            if (region == NGE_REGUALTORY_CODE.NO_REGULATORY_SET || region == NGE_REGUALTORY_CODE.MAX_NGE_REGUALTORY_CODE)
            {
                standard = CommunicationsStandardCode.CommunicationsStandard_Unspecified;
            }
            else if (name.Contains("FCC"))
            {
                standard = CommunicationsStandardCode.CommunicationsStandard_US_FCC_Part_15;
            }
            else
            {
                standard = CommunicationsStandardCode.CommunicationsStandard_ETSI_302_208;
            }
        }

        private static int[] PowerLevels()
        {
            int[] levels = new int[201];
            for (int i = 0; i < levels.Length; i++)
            {
                levels[i] = 1000 + 10 * i;
            }
            return levels;
        }
        #endregion
    }
}
