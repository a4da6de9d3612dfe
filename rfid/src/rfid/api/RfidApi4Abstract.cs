/*
 * Defines the backend base that API components call, through either a reader handle or a
 * management handle. Each virtual method here answers RFID_API_UNSUPPORTED or a neutral value
 * (IntPtr.Zero, null, a default enum value, uint.MaxValue, or nothing for void), and a backend
 * overrides only what it carries out. No method writes its ref arguments, so outputs stay as the
 * caller passed them. Reader-handle members cover connection, events, tags, antennas,
 * configuration and inventory. Management-handle members cover profiles, reader management, region
 * and software update, and use the handle that Login provides and the ReaderManagement parts hold.
 */
using System;
using System.Collections.Generic;

namespace rfid.api
{
    /// <summary>
    /// Backend that every API component calls. Each member answers Unsupported here; a backend
    /// overrides only the members it carries out.
    /// </summary>
    public abstract class RfidApi4Abstract
    {
        /// <summary>
        /// The one answer of every member a backend does not carry out.
        /// </summary>
        internal const RFIDResults Unsupported = RFIDResults.RFID_API_UNSUPPORTED;

        /// <summary>
        /// Unlike the methods, this auto-property keeps state in the base. A new backend therefore
        /// starts at CONNECTION_IDLE, the enum's zero value, until something sets it. A backend may
        /// override it to report its own state.
        /// </summary>
        internal virtual RfidConnectionState RfidConnectionState { get; set; }

        #region Connection
        /// <summary>
        /// Returns Unsupported without writing hReaderHandle or secureConnectionInfo, so both keep
        /// the values the caller passed in; a caller must check the result before using the handle.
        /// </summary>
        internal virtual RFIDResults Connect(ref IntPtr hReaderHandle, string hostName, uint port, uint timeoutMilliseconds, IntPtr reserved, ref SecureConnectionInfo secureConnectionInfo) { return Unsupported; }
        /// <summary>
        /// Reconnect and Disconnect take the handle that Connect writes. On this base both fail,
        /// and callers must treat that like any other non-success result.
        /// </summary>
        internal virtual RFIDResults Reconnect(IntPtr hReaderHandle) { return Unsupported; }
        internal virtual RFIDResults Disconnect(IntPtr hReaderHandle) { return Unsupported; }
        /// <summary>
        /// Login is where the management handle comes from, and like Connect it leaves
        /// hReaderManagementHandle untouched here. RE and SERIAL_READER share one READER_TYPE
        /// value, so a backend receiving readerType cannot tell them apart.
        /// </summary>
        internal virtual RFIDResults Login(ref IntPtr hReaderManagementHandle, LoginInfo loginInfo, READER_TYPE readerType, IntPtr reserved) { return Unsupported; }
        internal virtual RFIDResults Logout(IntPtr hReaderManagementHandle) { return Unsupported; }
        /// <summary>
        /// The error and version queries also report through ref. When the result is Unsupported,
        /// errorInfo, errorDesc and versionInfo come back exactly as passed.
        /// </summary>
        internal virtual RFIDResults GetLastErrorInfo(IntPtr hReaderHandle, ref ERROR_INFO errorInfo) { return Unsupported; }
        internal virtual RFIDResults GetErrorDescription(RFIDResults result, ref ERROR_DESC errorDesc) { return Unsupported; }
        internal virtual RFIDResults GetDllVersionInfo(ref VERSION_INFO versionInfo) { return Unsupported; }
        internal virtual RFIDResults GetReaderCaps(IntPtr hReaderHandle, ReaderCapabilities readerCapabilities) { return Unsupported; }
        internal virtual RFIDResults SetTraceLevel(IntPtr hReaderHandle, uint traceLevel) { return Unsupported; }
        /// <summary>
        /// Returns IntPtr.Zero instead of a buffer. RFIDReader.Dispose frees the tag buffer only
        /// when its pointer is non-zero, so a zero pointer is skipped there and DeallocateTag is
        /// not called for it.
        /// </summary>
        internal virtual IntPtr AllocateTag(IntPtr hReaderHandle) { return IntPtr.Zero; }
        /// <summary>
        /// Does nothing here. Dispose pairs it with the same reader handle and then resets its
        /// stored pointer to IntPtr.Zero, so a second Dispose does not repeat the call.
        /// </summary>
        internal virtual void DeallocateTag(IntPtr hReaderHandle, IntPtr pTagData) { }
        /// <summary>
        /// Follows the same contract as AllocateTag for the RF survey buffer: zero here, and
        /// Dispose skips a zero pointer before DeallocateRFSurvey.
        /// </summary>
        internal virtual IntPtr AllocateRFSurvey(IntPtr hReaderHandle) { return IntPtr.Zero; }
        internal virtual void DeallocateRFSurvey(IntPtr hReaderHandle, IntPtr pRFSurveyData) { }
        #endregion

        #region Events
        /// <summary>
        /// eventInfo carries the RFID_EVENT_TYPE being registered or deregistered; on this base
        /// both calls answer Unsupported.
        /// </summary>
        internal virtual RFIDResults RegisterEventNotification(IntPtr hReaderHandle, Events.EventInfo eventInfo) { return Unsupported; }
        internal virtual RFIDResults DeregisterEventNotification(IntPtr hReaderHandle, Events.EventInfo eventInfo) { return Unsupported; }
        /// <summary>
        /// Returns default, the zero value of NGE_EVENT_TYPE, rather than a result code. By this
        /// value alone a caller cannot tell an unsupported backend from a zero event.
        /// </summary>
        internal virtual Zebra.NGE.API.NGE_EVENT_TYPE GetNGEEvents() { return default(Zebra.NGE.API.NGE_EVENT_TYPE); }
        /// <summary>
        /// The RFID_GetEventData overloads take only an NGE event type and no reader handle. Which
        /// overload is used is decided at compile time by the type of the eventData argument.
        /// </summary>
        internal virtual RFIDResults RFID_GetEventData(Zebra.NGE.API.NGE_EVENT_TYPE eventType, Zebra.NGE.API.AntennaEventData eventData) { return Unsupported; }
        internal virtual RFIDResults RFID_GetEventData(Zebra.NGE.API.NGE_EVENT_TYPE eventType, Zebra.NGE.API.GPIEventData eventData) { return Unsupported; }
        internal virtual RFIDResults RFID_GetEventData(Zebra.NGE.API.NGE_EVENT_TYPE eventType, Zebra.NGE.API.TemperatureAlarmData eventData) { return Unsupported; }
        /// <summary>
        /// The GetEventData overloads pair a reader handle with an RFID_EVENT_TYPE. Each takes a
        /// different data type, so a call binds to exactly one overload through its eventData
        /// argument.
        /// </summary>
        internal virtual RFIDResults GetEventData(IntPtr hReaderHandle, RFID_EVENT_TYPE eventType, Zebra.NGE.API.AntennaEventData eventData) { return Unsupported; }
        internal virtual RFIDResults GetEventData(IntPtr hReaderHandle, RFID_EVENT_TYPE eventType, Zebra.NGE.API.GPIEventData eventData) { return Unsupported; }
        internal virtual RFIDResults GetEventData(IntPtr hReaderHandle, RFID_EVENT_TYPE eventType, Zebra.NGE.API.TemperatureAlarmData eventData) { return Unsupported; }
        internal virtual RFIDResults GetEventData(IntPtr hReaderHandle, RFID_EVENT_TYPE eventType, Zebra.NGE.API.DisconnectionEventData eventData) { return Unsupported; }
        internal virtual RFIDResults GetEventData(IntPtr hReaderHandle, RFID_EVENT_TYPE eventType, Zebra.NGE.API.NXPEASAlarmEventData eventData) { return Unsupported; }
        internal virtual RFIDResults GetEventData(IntPtr hReaderHandle, RFID_EVENT_TYPE eventType, Zebra.NGE.API.DebugInfoEventData eventData) { return Unsupported; }
        internal virtual RFIDResults GetEventData(IntPtr hReaderHandle, RFID_EVENT_TYPE eventType, Events.HandheldTriggerEventData eventData) { return Unsupported; }
        internal virtual RFIDResults GetEventData(IntPtr hReaderHandle, RFID_EVENT_TYPE eventType, Events.ReaderExceptionEventData eventData) { return Unsupported; }
        /// <summary>
        /// Returns IntPtr.Zero rather than an event handle. SetEvent, ResetEvent and CloseHandle
        /// then receive zero, and all three are no-ops in this base.
        /// </summary>
        internal virtual IntPtr rfidUtils_CreateEvent(IntPtr lpEventAttributes, int bManualReset, int bInitialState, string lpName) { return IntPtr.Zero; }
        internal virtual void rfidUtils_SetEvent(IntPtr hEvent) { }
        internal virtual void rfidUtils_ResetEvent(IntPtr hEvent) { }
        internal virtual void rfidUtils_CloseHandle(IntPtr hObject) { }
        /// <summary>
        /// Both waits return uint.MaxValue at once whatever the timeout, so a caller never blocks
        /// on this base.
        /// </summary>
        internal virtual uint rfidUtils_WaitForSingleObject(IntPtr hHandle, uint dwMilliseconds) { return uint.MaxValue; }
        internal virtual uint rfidUtils_WaitForMultipleObjects(uint nCount, IntPtr[] lpHandles, bool bWaitAll, uint dwMilliseconds) { return uint.MaxValue; }
        #endregion

        #region Tag data
        /// <summary>
        /// Returns null, not an empty array, so callers must test for null before reading Length or
        /// looping. numberOfTags and isUTCClockSupported are ignored here.
        /// </summary>
        internal virtual TagData[] GetReadTags(IntPtr hReaderHandle, int numberOfTags, bool isUTCClockSupported) { return null; }
        internal virtual RFIDResults PurgeTags(IntPtr hReaderHandle, IntPtr reserved) { return Unsupported; }
        /// <summary>
        /// Follows the same null rule as GetReadTags for batched RF survey data; GetRFSurvey
        /// likewise returns null for a single record.
        /// </summary>
        internal virtual RFSurveyData[] GetRFSurveyData(IntPtr hReaderHandle, int dataCount, bool isUTCClockSupported) { return null; }
        internal virtual RFSurveyData GetRFSurvey(IntPtr hReaderHandle, bool isUTCClockSupported) { return null; }
        #endregion

        #region Antennas and GPIO
        /// <summary>
        /// Antenna members address an antenna by a ushort index. The ref outputs are left unchanged
        /// here, so a Config the caller built comes back exactly as built.
        /// </summary>
        internal virtual RFIDResults GetAntennaConfig(IntPtr hReaderHandle, ushort antennaIndex, ref Antennas.Config antennaConfig) { return Unsupported; }
        internal virtual RFIDResults SetAntennaConfig(IntPtr hReaderHandle, ushort antennaIndex, Antennas.Config antennaConfig) { return Unsupported; }
        /// <summary>
        /// GetAntennaRfConfig takes its config without ref. A backend's writes reach the caller
        /// only if AntennaRfConfig is a reference type.
        /// </summary>
        internal virtual RFIDResults GetAntennaRfConfig(IntPtr hReaderHandle, ushort antennaIndex, Antennas.AntennaRfConfig antennaRfConfig) { return Unsupported; }
        internal virtual RFIDResults SetAntennaRfConfig(IntPtr hReaderHandle, ushort antennaIndex, Antennas.AntennaRfConfig antennaRfConfig) { return Unsupported; }
        /// <summary>
        /// isConnected and antennaGain keep the caller's values with this result. For example, a
        /// caller that starts with false and 0 reads back false and 0 alongside Unsupported.
        /// </summary>
        internal virtual RFIDResults GetPhysicalAntennaProperties(IntPtr hReaderHandle, ushort antennaIndex, ref bool isConnected, ref uint antennaGain) { return Unsupported; }
        internal virtual RFIDResults GetRFMode(IntPtr hReaderHandle, ushort antennaIndex, ref Antennas.RFMode rfMode) { return Unsupported; }
        internal virtual RFIDResults SetRFMode(IntPtr hReaderHandle, ushort antennaIndex, Antennas.RFMode rfMode) { return Unsupported; }
        internal virtual RFIDResults GetSingulationControl(IntPtr hReaderHandle, ushort antennaIndex, ref Antennas.SingulationControl singulationControl) { return Unsupported; }
        internal virtual RFIDResults SetSingulationControl(IntPtr hReaderHandle, ushort antennaIndex, Antennas.SingulationControl singulationControl) { return Unsupported; }
        internal virtual RFIDResults EnableGPIPort(IntPtr hReaderHandle, uint portNumber, byte enable) { return Unsupported; }
        /// <summary>
        /// GPIO state travels as bytes rather than bool. GetGPIState reports both an enabled byte
        /// and a GPI_PORT_STATE through ref.
        /// </summary>
        internal virtual RFIDResults GetGPIState(IntPtr hReaderHandle, uint portNumber, ref byte isEnabled, ref GPI_PORT_STATE portState) { return Unsupported; }
        internal virtual RFIDResults GetGPOState(IntPtr hReaderHandle, uint portNumber, ref byte portState) { return Unsupported; }
        internal virtual RFIDResults SetGPOState(IntPtr hReaderHandle, uint portNumber, byte portState) { return Unsupported; }
        #endregion

        #region Configuration
        /// <summary>
        /// AddPreFilter takes the filter by ref, so a backend may write back into it;
        /// DeletePreFilter takes it by value.
        /// </summary>
        internal virtual RFIDResults AddPreFilter(IntPtr hReaderHandle, ref PreFilters.PreFilter preFilter) { return Unsupported; }
        internal virtual RFIDResults DeletePreFilter(IntPtr hReaderHandle, PreFilters.PreFilter preFilter) { return Unsupported; }
        internal virtual RFIDResults GetDutyCycle(IntPtr hReaderHandle, ref ushort dutyCycleIndex) { return Unsupported; }
        internal virtual RFIDResults SetDutyCycle(IntPtr hReaderHandle, ushort dutyCycleIndex) { return Unsupported; }
        internal virtual RFIDResults GetRadioPowerState(IntPtr hReaderHandle, ref RADIO_POWER_STATE radioPowerState) { return Unsupported; }
        internal virtual RFIDResults SetRadioPowerState(IntPtr hReaderHandle, RADIO_POWER_STATE radioPowerState) { return Unsupported; }
        /// <summary>
        /// GetSaveLlrpConfigStatus reports through a ref byte that stays unchanged here.
        /// SaveLlrpConfig takes only a reserved pointer beside the handle.
        /// </summary>
        internal virtual RFIDResults GetSaveLlrpConfigStatus(IntPtr hReaderHandle, ref byte status) { return Unsupported; }
        internal virtual RFIDResults SaveLlrpConfig(IntPtr hReaderHandle, IntPtr reserved) { return Unsupported; }
        /// <summary>
        /// Fills an SLED_BATTERY_STATUS, the sequential struct holding a battery level and a
        /// status.
        /// </summary>
        internal virtual RFIDResults GetSledBatteryStatus(IntPtr hReaderHandle, ref SLED_BATTERY_STATUS sledBatteryStatus) { return Unsupported; }
        internal virtual RFIDResults GetTagStorageSettings(IntPtr hReaderHandle, ref TagStorageSettings tagStorageSettings) { return Unsupported; }
        internal virtual RFIDResults SetTagStorageSettings(IntPtr hReaderHandle, TagStorageSettings tagStorageSettings) { return Unsupported; }
        internal virtual RFIDResults GetTemperatureStatus(IntPtr hReaderHandle, ref TemperatureStatus temperatureStatus) { return Unsupported; }
        internal virtual RFIDResults ResetConfigToFactoryDefaults(IntPtr hReaderHandle) { return Unsupported; }
        /// <summary>
        /// Ties its settings to one RFID_EVENT_TYPE: a debugMask string and a ushort byteOffset.
        /// </summary>
        internal virtual RFIDResults SetEventNotificationParams(IntPtr hReaderHandle, RFID_EVENT_TYPE eventType, string debugMask, ushort byteOffset) { return Unsupported; }
        #endregion

        #region Inventory and access
        /// <summary>
        /// Perform and Stop members come in pairs for inventory, NXP brand check, NXP EAS scan, RF
        /// survey and tag locationing. Here both halves answer Unsupported, so results such as
        /// RFID_NO_INVENTORY_IN_PROGRESS can only come from a backend.
        /// </summary>
        internal virtual RFIDResults PerformInventory(IntPtr hReaderHandle, PostFilter postFilter, AntennaInfo antennaInfo, TriggerInfo triggerInfo, IntPtr reserved) { return Unsupported; }
        /// <summary>
        /// Takes the same arguments as PerformInventory plus a ZoneSequence.
        /// </summary>
        internal virtual RFIDResults PerformZoneInventory(IntPtr hReaderHandle, PostFilter postFilter, AntennaInfo antennaInfo, TriggerInfo triggerInfo, ZoneSequence zoneSequence, IntPtr reserved) { return Unsupported; }
        internal virtual RFIDResults StopInventory(IntPtr hReaderHandle) { return Unsupported; }
        internal virtual RFIDResults PerformNXPBrandCheck(IntPtr hReaderHandle, PostFilter postFilter, AntennaInfo antennaInfo, TriggerInfo triggerInfo, ushort brandID) { return Unsupported; }
        internal virtual RFIDResults StopNXPBrandCheck(IntPtr hReaderHandle) { return Unsupported; }
        internal virtual RFIDResults PerformNXPEASScan(IntPtr hReaderHandle, AntennaInfo antennaInfo, TriggerInfo triggerInfo, IntPtr reserved) { return Unsupported; }
        internal virtual RFIDResults StopNXPEASScan(IntPtr hReaderHandle) { return Unsupported; }
        /// <summary>
        /// Surveys one antennaID over a frequency span given as two uints, startFrequency and
        /// endFrequency.
        /// </summary>
        internal virtual RFIDResults PerformRFSurvey(IntPtr hReaderHandle, ushort antennaID, TriggerInfo triggerInfo, uint startFrequency, uint endFrequency, IntPtr reserved) { return Unsupported; }
        internal virtual RFIDResults StopRFSurvey(IntPtr hReaderHandle) { return Unsupported; }
        internal virtual RFIDResults PerformTagLocationing(IntPtr hReaderHandle, string tagID, AntennaInfo antennaInfo) { return Unsupported; }
        internal virtual RFIDResults StopTagLocationing(IntPtr hReaderHandle) { return Unsupported; }
        /// <summary>
        /// A backend writes tagData through ref; here it comes back as passed, so a caller must
        /// check the result before using it. isUTCClockSupported plays the same role as in the
        /// tag-read members.
        /// </summary>
        internal virtual RFIDResults C1G2AccessOperation(IntPtr hReaderHandle, string tagID, ref CAPIAccess.AccessOperationParams accessOperationParams, AccessFilter accessFilter, AntennaInfo antennaInfo, TriggerInfo triggerInfo, ref TagData tagData, IntPtr reserved1, bool isUTCClockSupported, IntPtr reserved2) { return Unsupported; }
        internal virtual RFIDResults C1G2SpecificFieldWriteAccessOperation(IntPtr hReaderHandle, string tagID, ref TagAccess.WriteSpecificFieldAccessParams writeSpecificFieldAccessParams, WRITE_FIELD_CODE writeFieldCode, AntennaInfo antennaInfo, IntPtr reserved) { return Unsupported; }
        internal virtual RFIDResults GetLastAccessResult(IntPtr hReaderHandle, ref uint successCount, ref uint failureCount) { return Unsupported; }
        /// <summary>
        /// The access sequence members share the reader handle. AddOperationToAccessSequence takes
        /// its operation by ref so a backend can write into it, and
        /// DeleteOperationFromAccessSequence picks one operation by a uint index.
        /// </summary>
        internal virtual RFIDResults InitializeAccessSequence(IntPtr hReaderHandle) { return Unsupported; }
        internal virtual RFIDResults DeinitializeAccessSequence(IntPtr hReaderHandle) { return Unsupported; }
        internal virtual RFIDResults AddOperationToAccessSequence(IntPtr hReaderHandle, ref TagAccess.Sequence.Operation operation) { return Unsupported; }
        internal virtual RFIDResults DeleteOperationFromAccessSequence(IntPtr hReaderHandle, uint operationIndex) { return Unsupported; }
        internal virtual RFIDResults StopAccessSequence(IntPtr hReaderHandle) { return Unsupported; }
        #endregion

        #region Profiles
        /// <summary>
        /// Profile members take the management handle rather than the reader handle from Connect.
        /// GetProfileList leaves profilesList and activeProfileIndex unchanged here, so a caller
        /// passing null and 0 gets null and 0 back with Unsupported.
        /// </summary>
        internal virtual RFIDResults DeleteProfile(IntPtr hReaderManagementHandle, string profileName) { return Unsupported; }
        internal virtual RFIDResults ExportProfileToReader(IntPtr hReaderManagementHandle, string profileName, string profilePath, bool activation) { return Unsupported; }
        internal virtual RFIDResults ImportProfileFromReader(IntPtr hReaderManagementHandle, string profileName, string profilePath) { return Unsupported; }
        internal virtual RFIDResults GetProfileList(IntPtr hReaderManagementHandle, ref string[] profilesList, ref int activeProfileIndex) { return Unsupported; }
        internal virtual RFIDResults SetActiveProfile(IntPtr hReaderManagementHandle, string profileName) { return Unsupported; }
        #endregion

        #region Reader management
        /// <summary>
        /// Reader management members also use the management handle, the same one held by
        /// ReadPoint, TimeZone and the other ReaderManagement parts.
        /// </summary>
        internal virtual RFIDResults ChangePassword(IntPtr hReaderManagementHandle, ref UserInfo userInfo) { return Unsupported; }
        internal virtual RFIDResults ClearReaderStats(IntPtr hReaderManagementHandle) { return Unsupported; }
        internal virtual RFIDResults GetReaderStats(IntPtr hReaderManagementHandle, ushort antennaID, ref ReaderStatistics readerStatistics) { return Unsupported; }
        internal virtual RFIDResults GetAntennaMode(IntPtr hReaderManagementHandle, ref ANTENNA_MODE antennaMode) { return Unsupported; }
        internal virtual RFIDResults SetAntennaMode(IntPtr hReaderManagementHandle, ANTENNA_MODE antennaMode) { return Unsupported; }
        internal virtual RFIDResults GetCableLossCompensation(IntPtr hReaderManagementHandle, ref CableLossCompensation cableLossCompensation) { return Unsupported; }
        /// <summary>
        /// The Get form reads one CableLossCompensation by ref, while the Set form takes an array,
        /// so one set call can carry several entries.
        /// </summary>
        internal virtual RFIDResults SetCableLossCompensation(IntPtr hReaderManagementHandle, CableLossCompensation[] cableLossCompensationInfo) { return Unsupported; }
        internal virtual RFIDResults GetGPIDebounceTime(IntPtr hReaderManagementHandle, ref uint debounceTimeMilliseconds, IntPtr reserved) { return Unsupported; }
        internal virtual RFIDResults SetGPIDebounceTime(IntPtr hReaderManagementHandle, uint debounceTimeMilliseconds, IntPtr reserved) { return Unsupported; }
        internal virtual RFIDResults GetHealthStatus(IntPtr hReaderManagementHandle, SERVICE_ID serviceID, ref HEALTH_STATUS healthStatus, IntPtr reserved) { return Unsupported; }
        internal virtual RFIDResults GetLocalTime(IntPtr hReaderManagementHandle, ref DateTime localTime) { return Unsupported; }
        /// <summary>
        /// SetLocalTime takes its DateTime by ref just as GetLocalTime does, so a backend may write
        /// a value back to the caller.
        /// </summary>
        internal virtual RFIDResults SetLocalTime(IntPtr hReaderManagementHandle, ref DateTime localTime) { return Unsupported; }
        internal virtual RFIDResults GetPowerNegotiationState(IntPtr hReaderManagementHandle, ref bool state) { return Unsupported; }
        internal virtual RFIDResults SetPowerNegotiationState(IntPtr hReaderManagementHandle, bool state) { return Unsupported; }
        internal virtual RFIDResults GetPowerNegotiationStatus(IntPtr hReaderManagementHandle, ref POWER_NEGOTIATION_STATUS status) { return Unsupported; }
        /// <summary>
        /// The idle timeout is an int, read by GetRadioIdleTimeout and set through
        /// TurnOffRadioWhenIdle.
        /// </summary>
        internal virtual RFIDResults GetRadioIdleTimeout(IntPtr hReaderManagementHandle, ref int timeout) { return Unsupported; }
        internal virtual RFIDResults TurnOffRadioWhenIdle(IntPtr hReaderManagementHandle, int timeout) { return Unsupported; }
        internal virtual RFIDResults GetReaderInfo(IntPtr hReaderManagementHandle, ref ReaderInfo readerInfo) { return Unsupported; }
        internal virtual RFIDResults SetReaderInfo(IntPtr hReaderManagementHandle, ref ReaderInfo readerInfo) { return Unsupported; }
        internal virtual RFIDResults GetSystemInfo(IntPtr hReaderManagementHandle, ref SystemInfo systemInfo) { return Unsupported; }
        internal virtual RFIDResults GetUSBOperationMode(IntPtr hReaderManagementHandle, ref USBOperationMode usbOperationMode) { return Unsupported; }
        internal virtual RFIDResults SetUSBOperationMode(IntPtr hReaderManagementHandle, ref USBOperationMode usbOperationMode) { return Unsupported; }
        internal virtual RFIDResults SetUserLED(IntPtr hReaderManagementHandle, ref LedInfo ledInfo) { return Unsupported; }
        internal virtual RFIDResults Restart(IntPtr hReaderManagementHandle) { return Unsupported; }
        #endregion

        #region Region
        /// <summary>
        /// Region members use the management handle. GetSupportedRegionList and
        /// GetRegionStandardList leave their ref arrays as passed, so null stays null.
        /// </summary>
        internal virtual RFIDResults GetSupportedRegionList(IntPtr hReaderManagementHandle, ref string[] regionList) { return Unsupported; }
        internal virtual RFIDResults GetRegionStandardList(IntPtr hReaderManagementHandle, string regionName, ref ReaderRegion.CommunicationStandardInfo[] standardInfo) { return Unsupported; }
        internal virtual RFIDResults GetActiveRegion(IntPtr hReaderManagementHandle, ref ReaderRegion.ActiveRegionInfo activeRegionInfo) { return Unsupported; }
        internal virtual RFIDResults GetActiveRegionStandardInfo(IntPtr hReaderManagementHandle, ref ReaderRegion.CommunicationStandardInfo standardInfo) { return Unsupported; }
        internal virtual RFIDResults SetActiveRegion(IntPtr hReaderManagementHandle, string regionName, string standardName) { return Unsupported; }
        /// <summary>
        /// enableHopping is a byte flag, and channelIndexList carries channel indices as ints.
        /// </summary>
        internal virtual RFIDResults SetFrequencySetting(IntPtr hReaderManagementHandle, byte enableHopping, int[] channelIndexList) { return Unsupported; }
        /// <summary>
        /// Takes no handle and returns null, not an empty list, so callers must test for null.
        /// </summary>
        internal virtual List<string> GetChannelsStatus() { return null; }
        #endregion

        #region Software update
        /// <summary>
        /// SoftwareUpdate.Update sends its SoftwareUpdateInfo here with the management handle. It
        /// hands any non-success result to ProcessErrorCode.ThrowException, and this base always
        /// returns non-success.
        /// </summary>
        internal virtual RFIDResults UpdateSoftware(IntPtr hReaderManagementHandle, SoftwareUpdateInfo softwareUpdateInfo) { return Unsupported; }
        /// <summary>
        /// The UpdateStatus property builds a fresh UpdateStatus, passes it here by ref and returns
        /// it only after a success result. This base leaves it unchanged and answers Unsupported.
        /// </summary>
        internal virtual RFIDResults GetUpdateStatus(IntPtr hReaderManagementHandle, ref UpdateStatus updateStatus) { return Unsupported; }
        #endregion
    }
}
