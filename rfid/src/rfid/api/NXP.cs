using System;
using System.Runtime.InteropServices;
namespace rfid.api
{

    /// <summary>
    /// Wraps the NXP-specific tag operations for one reader connection. Every operation is sent
    /// through m_rfidApi4Abstract using m_hReaderHandle, and this class never assigns the handle,
    /// so the owner has to set it before any method here is called.
    /// </summary>
    public class NXP
    {
        /// <summary>
        /// The constructor leaves this handle unset, so it starts as IntPtr.Zero until the owning
        /// reader fills it in.
        /// </summary>
        internal IntPtr m_hReaderHandle;
        internal TagAccess m_TagAccess;
        /// <summary>
        /// This flag is passed unchanged into every access call. It is never assigned in this
        /// class, so it stays false unless the owner sets it.
        /// </summary>
        internal bool m_IsUTCClockSupported;
        /// <summary>
        /// This pointer is passed to the native call only by ChangeConfigWait. The other operations
        /// pass IntPtr.Zero, because they return no tag data.
        /// </summary>
        internal IntPtr m_pTagDataStruct;
        internal RfidApi4Abstract m_rfidApi4Abstract;
        /// <summary>
        /// Constructs an instance of NXP class
        /// </summary>
        /// <param name="tagAccess">TagAccess instance needed for accessing basic functionality</param>
        public NXP(TagAccess tagAccess, RfidApi4Abstract rfidApi4Abstract)
        {
            // The tagAccess instance is stored but none of the methods shown here use it.
            m_TagAccess = tagAccess;
            // The pointer starts as zero. Anything that needs a real buffer for ChangeConfigWait
            // has to replace it after construction.
            m_pTagDataStruct = IntPtr.Zero;
            m_rfidApi4Abstract = rfidApi4Abstract;
        }


        /// <summary>
        /// Executes the NXP EAS(Electronic Article Surveillance) Alarm access operation on a given tag.
        /// </summary>
        /// <remarks>
        /// Access operations in wait mode are synchronous. Execution of these operations completes 
        /// when the out parameters are filled and application threads are released.
        /// </remarks>
        /// <param name="tagID">The tag ID of the tag</param>
        /// <param name="setEASParams">Paramaters for NXPSet EAS access operation</param>
        /// <param name="antennaInfo">
        /// Contains antenna IDs and power and the air protocol specific inventory parameters. It is optional. Default is null</param>
        ///<returns>void</returns>
        /// <exception cref="InvalidUsageException">
        /// Thrown when a parameter is invalid. Look at the error details.
        /// </exception>
        /// <exception cref="OperationFailureException">
        /// Thrown when an error occurs while performing operation. Look at the error status.
        /// </exception>
        public void SetEASWait(string tagID,
                                   SetEASParams setEASParams,
                                   AntennaInfo antennaInfo)
        {
            // The wait-mode EAS operation returns nothing, so this stays null. It exists only
            // because the access call takes it by ref.
            TagData tagData = null;


            // The tag ID is checked in this order: null, then empty, then odd length. Because the
            // checks run in that order, each bad input gets its own error text.
            if (tagID == null)
                throw new InvalidUsageException("SetEASWait - tagID",
                                                 Resources.GetString("ERROR_PARAMETER_NULL"));
            if (tagID.Length == 0)
                throw new InvalidUsageException("SetEASWait - tagID is empty",
                                                 Resources.GetString("ERROR_PARAMETER_EMPTY"));
            // An odd length is rejected because a hex-encoded ID needs two characters per byte.
            // For example, "3000" passes and "300" throws.
            if (tagID.Length % 2 != 0)
                throw new InvalidUsageException("SetEASWait - tagID is Invalid",
                                                 Resources.GetString("ERROR_PARAMETER_LENGTH_INVALID"));
            if (setEASParams == null)
                throw new InvalidUsageException("SetEASWait - SetEASParams",
                                                 Resources.GetString("ERROR_PARAMETER_NULL"));

            // AccessOperationParams acts as a tagged union. The operation code tells the native
            // layer which parameter member to read, so the code and the m_SetEASParams member must
            // match.
            CAPIAccess.AccessOperationParams accessOpParams = new CAPIAccess.AccessOperationParams();
            accessOpParams.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_NXP_SET_EAS;
            accessOpParams.m_SetEASParams = setEASParams;

            // In wait mode the target tag is picked by its ID, so the access filter argument is
            // null.
            RFIDResults ret = this.m_rfidApi4Abstract.C1G2AccessOperation(
                                                                        this.m_hReaderHandle, 
                                                                        tagID,
                                                                        ref accessOpParams, 
                                                                        null, 
                                                                        antennaInfo, 
                                                                        null, 
                                                                        ref tagData,  
                                                                        IntPtr.Zero, 
                                                                        this.m_IsUTCClockSupported,
                                                                        IntPtr.Zero);

            // ThrowException is expected to raise OperationFailureException for any result other
            // than success. This method has no other failure path.
            if (ret != RFIDResults.RFID_API_SUCCESS)
                ProcessErrorCode.ThrowException(this.m_hReaderHandle, "SetEASWait", ret, true, this.m_rfidApi4Abstract);       
        }
        /// <summary>
        /// Executes the NXP Set EAS access operation in event mode.
        /// </summary>
        /// <remarks>
        /// Access operations in Event mode are asynchronous. Execution of these operations returns immediately. 
        /// Actual results are sent through RFID_EVENT_TAG_OPERATION_COMPLETE event. Application must register for this event
        /// and get handle to events instance. Event mode operation would be
        /// successful only if there is corresponding event to handle the response, otherwise, an exception is thrown.
        /// </remarks>
        /// <param name="setEASParams">Parameters for NXP Set EAS Operation</param>
        /// <param name="accessFilter">
        /// Contains access filter given by user.
        /// </param>
        /// <param name="antennaInfo">
        /// Contains antenna IDs and power and the air protocol specific inventory parameters. It is optional. Default is null</param>

        /// <returns>void</returns>
        /// <exception cref="InvalidUsageException">
        /// Thrown when a parameter is invalid. Look at the error details.
        /// </exception>
        /// <exception cref="OperationFailureException">
        /// Thrown when an error occurs while performing operation. Look at the error status.
        /// </exception>
        public void SetEASEvent(SetEASParams setEASParams,
                                        AccessFilter accessFilter,
                                        AntennaInfo antennaInfo)
        {
            // The event-mode result arrives through RFID_EVENT_TAG_OPERATION_COMPLETE and not
            // through this local, so it is passed as null.
            TagData tagData = null;
            // Event mode takes no tag ID, so the settings object is the only argument that gets
            // checked here.
            if (setEASParams == null)
                throw new InvalidUsageException("SetEASEvent - SetEASParameters",
                                                         Resources.GetString("ERROR_PARAMETER_NULL"));

            CAPIAccess.AccessOperationParams accessOpParams = new CAPIAccess.AccessOperationParams();

            accessOpParams.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_NXP_SET_EAS;
            accessOpParams.m_SetEASParams = setEASParams;

            // string.Empty as the tag ID together with accessFilter means every tag that matches
            // the filter is targeted. A null filter is passed through without being checked.
            RFIDResults ret = this.m_rfidApi4Abstract.C1G2AccessOperation(
                                                                    this.m_hReaderHandle, 
                                                                    string.Empty, 
                                                                    ref accessOpParams,
                                                                    accessFilter, 
                                                                    antennaInfo, 
                                                                    null, 
                                                                    ref tagData, 
                                                                    IntPtr.Zero, 
                                                                    this.m_IsUTCClockSupported,
                                                                    IntPtr.Zero);

            if (ret != RFIDResults.RFID_API_SUCCESS)
                ProcessErrorCode.ThrowException(this.m_hReaderHandle, "SetEASEvent", ret, true, this.m_rfidApi4Abstract);
        }
        /// <summary>
        /// Executes the NXP Read Protect access operation on a given tag.
        /// </summary>
        /// <remarks>
        /// Access operations in wait mode are synchronous. Execution of these operations completes 
        /// when the out parameters are filled and application threads are released.
        /// </remarks>
        /// <param name="tagID">The tag ID of the tag</param>
        /// <param name="readProtectParams">Paramaters for NXP Read Protect access operation</param>
        /// <param name="antennaInfo">
        /// Contains antenna IDs and power and the air protocol specific inventory parameters. It is optional. Default is null</param>
        /// <returns>void</returns>
        /// <exception cref="InvalidUsageException">
        /// Thrown when a parameter is invalid. Look at the error details.
        /// </exception>
        /// <exception cref="OperationFailureException">
        /// Thrown when an error occurs while performing operation. Look at the error status.
        /// </exception>
        public void ReadProtectWait(string tagID,
                                        ReadProtectParams readProtectParams,
                                        AntennaInfo antennaInfo)
        {
            // Read protect returns no data, so the tag data stays null and the native call gets
            // IntPtr.Zero for the data structure.
            TagData tagData = null;

            if (tagID == null)
                throw new InvalidUsageException("ReadProtectWait - tagID is null",
                                                 Resources.GetString("ERROR_PARAMETER_NULL"));
            if (tagID.Length == 0)
                throw new InvalidUsageException("ReadProtectWait - tagID is empty",
                                                 Resources.GetString("ERROR_PARAMETER_EMPTY"));
            // The ID has to have an even number of characters so that it splits into whole bytes.
            // For example, an ID of length 24 passes and one of length 23 throws.
            if (tagID.Length % 2 != 0)
                throw new InvalidUsageException("ReadProtectWait - tagID is Invalid",
                                                 Resources.GetString("ERROR_PARAMETER_LENGTH_INVALID"));
            if (readProtectParams == null)
                throw new InvalidUsageException("ReadProtectWait - readProtectParams",
                                                 Resources.GetString("ERROR_PARAMETER_NULL"));

            CAPIAccess.AccessOperationParams accessOpParams = new CAPIAccess.AccessOperationParams();
            // The operation code must match the parameter member assigned next. If it pointed at
            // another operation, the native side would read an empty member.
            accessOpParams.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_NXP_READ_PROTECT;
            accessOpParams.m_ReadProtectParams = readProtectParams;

            RFIDResults ret = this.m_rfidApi4Abstract.C1G2AccessOperation(
                                                                    this.m_hReaderHandle, 
                                                                    tagID,
                                                                    ref accessOpParams, 
                                                                    null, 
                                                                    antennaInfo, 
                                                                    null, ref tagData, 
                                                                    IntPtr.Zero,
                                                                    this.m_IsUTCClockSupported,
                                                                    IntPtr.Zero);
            if (ret != RFIDResults.RFID_API_SUCCESS)
                ProcessErrorCode.ThrowException(this.m_hReaderHandle, "ReadProtectWait", ret, true, this.m_rfidApi4Abstract);
        }
        /// <summary>
        /// Executes the NXP Read Protect access operation in event mode.
        /// </summary>
        /// <remarks>
        /// Access operations in Event mode are asynchronous. Execution of these operations returns immediately. 
        /// Actual results are sent through RFID_EVENT_TAG_OPERATION_COMPLETE event. Application must register for this event
        /// and get handle to events instance. Event mode operation would be
        /// successful only if there is corresponding event to handle the response, otherwise, an exception is thrown.
        /// </remarks>
        /// <param name="readProtectParams">Parameters for NXP Read Protect Operation</param>
        /// <param name="accessFilter">
        /// Contains access filter given by user.
        /// </param>
        /// <param name="antennaInfo">
        /// Contains antenna IDs and power and the air protocol specific inventory parameters. It is optional. Default is null</param>

        /// <returns>void</returns>
        /// <exception cref="InvalidUsageException">
        /// Thrown when a parameter is invalid. Look at the error details.
        /// </exception>
        /// <exception cref="OperationFailureException">
        /// Thrown when an error occurs while performing operation. Look at the error status.
        /// </exception>
        public void ReadProtectEvent(ReadProtectParams readProtectParams,
                                        AccessFilter accessFilter,
                                        AntennaInfo antennaInfo)
        {
            TagData tagData = null;
            // Only the parameters can be checked. Any tag selection is carried by accessFilter,
            // and that may be null.
            if (readProtectParams == null)
                throw new InvalidUsageException("ReadProtectEvent - readProtectParams",
                                                         Resources.GetString("ERROR_PARAMETER_NULL"));

            CAPIAccess.AccessOperationParams accessOpParams = new CAPIAccess.AccessOperationParams();

            accessOpParams.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_NXP_READ_PROTECT;
            accessOpParams.m_ReadProtectParams = readProtectParams;

            // With an empty tag ID the operation is aimed at the tags picked by the filter and not
            // at one specific tag.
            RFIDResults ret = this.m_rfidApi4Abstract.C1G2AccessOperation(
                                                                        this.m_hReaderHandle, 
                                                                        string.Empty, 
                                                                        ref accessOpParams, 
                                                                        accessFilter, 
                                                                        antennaInfo, 
                                                                        null, 
                                                                        ref tagData,
                                                                        IntPtr.Zero, 
                                                                        this.m_IsUTCClockSupported,
                                                                        IntPtr.Zero);

            if (ret != RFIDResults.RFID_API_SUCCESS)
                ProcessErrorCode.ThrowException(this.m_hReaderHandle, "ReadProtectEvent", ret, true, this.m_rfidApi4Abstract);
        }
        /// <summary>
        /// Executes the NXP Reset Read Protect access operation on a given tag.
        /// </summary>
        /// <remarks>
        /// Access operations in wait mode are synchronous. Execution of these operations completes 
        /// when the out parameters are filled and application threads are released.
        /// </remarks>
        /// <param name="resetReadProtectParams">Paramaters for NXP Reset Read Protect access operation</param>
        /// <param name="antennaInfo">
        /// Contains antenna IDs and power and the air protocol specific inventory parameters. It is optional. Default is null</param>
        /// <returns>void</returns>
        /// <exception cref="InvalidUsageException">
        /// Thrown when a parameter is invalid. Look at the error details.
        /// </exception>
        /// <exception cref="OperationFailureException">
        /// Thrown when an error occurs while performing operation. Look at the error status.
        /// </exception>
        public void ResetReadProtectEvent(ResetReadProtectParams resetReadProtectParams, 
                                                            AntennaInfo antennaInfo)
        {
            // The name says Event, but the doc comment describes wait mode. The call is made with
            // no tag ID and no access filter.
            TagData tagData = null;
            if (resetReadProtectParams == null)
                throw new InvalidUsageException("ResetReadProtectEvent - resetReadProtectParams",
                                                         Resources.GetString("ERROR_PARAMETER_NULL"));

            CAPIAccess.AccessOperationParams accessOpParams = new CAPIAccess.AccessOperationParams();

            accessOpParams.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_NXP_RESET_READ_PROTECT;
            accessOpParams.m_ResetReadProtectParams = resetReadProtectParams;

            // Both the tag ID and the filter are left out, so the operation is not limited to a
            // particular tag.
            RFIDResults ret = this.m_rfidApi4Abstract.C1G2AccessOperation(
                                                                        this.m_hReaderHandle, 
                                                                        string.Empty, 
                                                                        ref accessOpParams,
                                                                        null, 
                                                                        antennaInfo,
                                                                        null, 
                                                                        ref tagData, 
                                                                        IntPtr.Zero, 
                                                                        this.m_IsUTCClockSupported,
                                                                        IntPtr.Zero);

            if (ret != RFIDResults.RFID_API_SUCCESS)
                ProcessErrorCode.ThrowException(this.m_hReaderHandle, "ResetReadProtectEvent", ret, true, this.m_rfidApi4Abstract);
        }
        /// <summary>
        /// Initiates EAS Alarm scanning on the RFID reader.The API returns as soon as the system is enabled for scan
        /// and actual scanning is performed aynchronously. The events from the scanning can be registerd through
        /// Event interface. String tags are reported as RFID_EVENT_TAG_ARRIVAL and string tag losses are reported as
        /// RFID_EVENT_TAG_DEPARTURE.In normal scan operation if trigger information is not defined, antenna information and start
        /// and stop triggers for scanning will be assumed to set
        /// to values defined with SetAntennaConfiguration and SetStartTrigger and SetStopTrigger API.To override default trigger values an instance of the TriggerInfo can be passed.
        /// </summary>
        /// <remarks>
        /// After access operation is performed, operation can only be stopped using the "StopNXPEASScan" command.
        /// </remarks>
        /// <returns>void</returns>
        /// <exception cref="InvalidUsageException">
        /// Thrown when a parameter is invalid. Look at the error details.
        /// </exception>
        /// <exception cref="OperationFailureException">
        /// Thrown when an error occurs while performing operation. Look at the error status.
        /// </exception>
        public void PerformEASScan()
        {
            // Passing null for the antenna and trigger tells the native layer to use the antenna
            // and trigger settings already configured on the reader.
            RFIDResults ret = this.m_rfidApi4Abstract.PerformNXPEASScan(
                                                                    this.m_hReaderHandle, 
                                                                    null, null, 
                                                                    IntPtr.Zero);

            // The operation name reported in the error is the native name "PerformNXPEASScan", not
            // the name of this method.
            if (ret != RFIDResults.RFID_API_SUCCESS)
                ProcessErrorCode.ThrowException(this.m_hReaderHandle, "PerformNXPEASScan", ret, true, this.m_rfidApi4Abstract);

        }
        /// <summary>
        /// Initiates EAS scanning on the RFID reader.The API returns as soon as the system is enabled for scan
        /// and actual scanning is performed aynchronously. The events from the scanning can be registered through
        /// Event interface.
        /// </summary>
        /// <remarks>
        ///  Antenna information and start
        /// and stop triggers for scanning will be assumed to set
        /// to values defined with SetAntennaConfiguration and SetStartTrigger and SetStopTrigger API.To override default trigger values an instance of the TriggerInfo can be passed.
        /// After access operation is performed, operation can only be stopped using the "StopNXPEASScan" command.
        /// </remarks>
        /// <param name="triggerInfo">
        /// Contains start trigger and stop trigger for scanning operation.
        /// </param>
        /// <param name="antennaInfo">
        /// Contains antenna IDs and power and the air protocol specific inventory parameters. It is optional. Default is null</param>
        /// <returns>void</returns>
        /// <exception cref="InvalidUsageException">
        /// Thrown when a parameter is invalid. Look at the error details.
        /// </exception>
        /// <exception cref="OperationFailureException">
        /// Thrown when an error occurs while performing operation. Look at the error status.
        /// </exception>
        public void PerformEASScan(TriggerInfo triggerInfo, AntennaInfo antennaInfo)
        {
            // The native call takes antennaInfo first and then triggerInfo, which is the reverse
            // of this method's parameter order. Swapping them would pass the wrong types.
            RFIDResults ret = this.m_rfidApi4Abstract.PerformNXPEASScan(
                                                                    this.m_hReaderHandle, 
                                                                    antennaInfo, 
                                                                    triggerInfo, 
                                                                    IntPtr.Zero);
            if (ret != RFIDResults.RFID_API_SUCCESS)
                ProcessErrorCode.ThrowException(this.m_hReaderHandle, "PerformNXPEASScan", ret, true, this.m_rfidApi4Abstract);
        }
        /// <summary>
        /// This API stops the EAS scan operation.
        /// This API returns as soon as the scan is stopped. Actual stopping operation is
        /// performed aynchronously. No error is raised when no inventory is in progress.
        /// </summary>
        /// <returns>void</returns>
        /// <exception cref="InvalidUsageException">
        /// Thrown when a parameter is invalid. Look at the error details.
        /// </exception>
        /// <exception cref="OperationFailureException">
        /// Thrown when an error occurs while performing operation. Look at the error status.
        /// </exception>
        public void StopEASScan()
        {
            // The scan is stopped asynchronously, so a successful return means the stop was
            // accepted, not that the scan has already ended.
            RFIDResults ret = this.m_rfidApi4Abstract.StopNXPEASScan(this.m_hReaderHandle); 

            // RFID_NO_INVENTORY_IN_PROGRESS counts as success, so calling stop when no scan is
            // running, or calling it twice, does not throw.
            if (ret != RFIDResults.RFID_API_SUCCESS && RFIDResults.RFID_NO_INVENTORY_IN_PROGRESS != ret)
                ProcessErrorCode.ThrowException(this.m_hReaderHandle, "StopNXPEASScan", ret, true, this.m_rfidApi4Abstract);
        }


        /// <summary>
        /// Executes the NXP Change Config access operation in wait mode.
        /// </summary>
        /// <remarks>
        /// Access operations in wait mode are synchronous. Execution of these operations completes 
        /// when the out parameters are filled and application threads are released.
        /// </remarks>
        /// <param name="tagID">The tag ID of the tag to be changed config</param>
        /// <param name="changeConfigParams">Parameters for NXP Change Config Operation</param>
        /// <param name="antennaInfo">
        /// Contains antenna IDs and power and the air protocol specific inventory parameters. It is optional. Default is null</param>

        /// <returns>Tag data of the accessed tag.</returns>
        /// <exception cref="InvalidUsageException">
        /// Thrown when a parameter is invalid. Look at the error details.
        /// </exception>
        /// <exception cref="OperationFailureException">
        /// Thrown when an error occurs while performing operation. Look at the error status.
        /// </exception>
        public TagData ChangeConfigWait(string tagID, ChangeConfigParams changeConfigParams, AntennaInfo antennaInfo)
        {
            // This is the only NXP operation that hands back tag data, so a TagData object is
            // created before the native call fills it in.
            TagData tagData = null;
            if (tagID == null)
                throw new InvalidUsageException("ChangeConfigWait - tagID",
                                                 Resources.GetString("ERROR_PARAMETER_NULL"));
            if (tagID.Length == 0)
                throw new InvalidUsageException("ChangeConfigWait - tagID is empty",
                                                 Resources.GetString("ERROR_PARAMETER_EMPTY"));
            if (tagID.Length % 2 != 0)
                throw new InvalidUsageException("ChangeConfigWait - tagID is Invalid",
                                                 Resources.GetString("ERROR_PARAMETER_LENGTH_INVALID"));
            if (changeConfigParams == null)
                throw new InvalidUsageException("ChangeConfigWait - changeConfigParams",
                                                 Resources.GetString("ERROR_PARAMETER_NULL"));

            // The object is created ahead of time and passed by ref, so the access call can fill
            // it or replace it.
            tagData = new TagData();

            CAPIAccess.AccessOperationParams accessOpParams = new CAPIAccess.AccessOperationParams();

            accessOpParams.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_NXP_CHANGE_CONFIG;
            accessOpParams.m_NXPChangeConfigParams = changeConfigParams;

            // m_pTagDataStruct is the native buffer used to receive the result. Unlike the other
            // NXP calls, it is passed instead of IntPtr.Zero.
            RFIDResults ret = this.m_rfidApi4Abstract.C1G2AccessOperation(
                                                                        this.m_hReaderHandle, 
                                                                        tagID,
                                                                        ref accessOpParams, 
                                                                        null, 
                                                                        antennaInfo, 
                                                                        null, 
                                                                        ref tagData,
                                                                        this.m_pTagDataStruct, 
                                                                        this.m_IsUTCClockSupported,
                                                                        IntPtr.Zero);

            if (ret != RFIDResults.RFID_API_SUCCESS)
            {
                // ThrowException is expected to throw, so the reset to null after it only takes
                // effect if it returns normally.
                ProcessErrorCode.ThrowException(this.m_hReaderHandle, "ChangeConfigWait", ret, true, this.m_rfidApi4Abstract);
                // If execution does get past the throw, the caller receives null and not a partly
                // filled TagData.
                tagData = null;
            }
            // On success this is the TagData that the native call filled.
            return tagData;
        }
        /// <summary>
        /// Executes the NXP Change Config access operation in event mode.
        /// </summary>
        /// <remarks>
        /// Access operations in Event mode are asynchronous. Execution of these operations returns immediately. 
        /// Actual results are sent through RFID_EVENT_TAG_OPERATION_COMPLETE event. Application must register for this event
        /// and get handle to events instance. Event mode operation would be
        /// successful only if there is corresponding event to handle the response, otherwise, an exception is thrown.
        /// </remarks>
        /// <param name="ChangeConfigParams">Parameters for NXP Change Config Operation</param>
        /// <param name="accessFilter">
        /// Contains access filter given by user.
        /// </param>
        /// <param name="antennaInfo">
        /// Contains antenna IDs and power and the air protocol specific inventory parameters. It is optional. Default is null</param>

        /// <returns>void</returns>
        /// <exception cref="InvalidUsageException">
        /// Thrown when a parameter is invalid. Look at the error details.
        /// </exception>
        /// <exception cref="OperationFailureException">
        /// Thrown when an error occurs while performing operation. Look at the error status.
        /// </exception>
        public void ChangeConfigEvent(ChangeConfigParams ChangeConfigParams,
                                        AccessFilter accessFilter,
                                        AntennaInfo antennaInfo)
        {
            TagData tagData = null;
            // The parameter name starts with a capital letter, the same as its type name. Inside
            // this method the name refers to the parameter.
            if (ChangeConfigParams == null)
                throw new InvalidUsageException("ChangeConfigEvent - ChangeConfigParams",
                                                         Resources.GetString("ERROR_PARAMETER_NULL"));

            CAPIAccess.AccessOperationParams accessOpParams = new CAPIAccess.AccessOperationParams();

            accessOpParams.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_NXP_CHANGE_CONFIG;
            accessOpParams.m_NXPChangeConfigParams = ChangeConfigParams;

            // Any changed configuration word arrives through the completion event and not through
            // this call, so tagData stays null.
            RFIDResults ret = this.m_rfidApi4Abstract.C1G2AccessOperation(
                                                                        this.m_hReaderHandle, 
                                                                        string.Empty, 
                                                                        ref accessOpParams,
                                                                        accessFilter, 
                                                                        antennaInfo, 
                                                                        null, 
                                                                        ref tagData, 
                                                                        IntPtr.Zero, 
                                                                        this.m_IsUTCClockSupported,
                                                                        IntPtr.Zero);

            if (ret != RFIDResults.RFID_API_SUCCESS)
                ProcessErrorCode.ThrowException(this.m_hReaderHandle, "ChangeConfigEvent", ret, true, this.m_rfidApi4Abstract);
        }

        /// <summary>
        /// Contains fields to set the parameters for a NXP EAS operation.
        /// </summary>
        public class SetEASParams
        {
            /// <summary>
            /// The field is private and has no attribute, so the native layer can reach it only
            /// through the AccessPassword property.
            /// </summary>
            uint m_nAccessPassword;
            bool m_bSetEAS;

            public SetEASParams()
            {
                // A zero password is the default, so a caller who never sets AccessPassword sends
                // 0.
                m_nAccessPassword = 0x00000000;
                // false is the default, so a new object with nothing set asks for the EAS alarm to
                // be turned off.
                m_bSetEAS = false;
            }
            /// <summary>
            /// Property to get Password to be used to communicate with the tag.
            /// </summary>
            public uint AccessPassword
            {
                get
                {
                    return m_nAccessPassword;
                }
                set
                {
                    m_nAccessPassword = value;
                }
            }
            /// <summary>
            /// Property to get SetEAS value to be used to communicate with the tag.
            /// if it is true: EAS alarm will be activated
            /// if it is false: EAS alarm will be deactivated
            /// </summary>
            public bool SetEAS
            {
                get
                {
                    return m_bSetEAS;
                }
                set
                {
                    m_bSetEAS = value;
                }
            }
        }
        /// <summary>
        /// Contains fields to set the parameters for a NXP Read Protect operation.
        /// </summary>
        public class ReadProtectParams
        {
            uint m_nAccessPassword;
            public ReadProtectParams()
            {
                // The default password is zero.
                m_nAccessPassword = 0;
            }
            /// <summary>
            /// Property to get Password to be used to communicate with the tag.
            /// </summary>
            public uint AccessPassword
            {
                get
                {
                    return m_nAccessPassword;
                }
                set
                {
                    m_nAccessPassword = value;
                }
            }
        }
        /// <summary>
        /// Contains fields to set the parameters for a NXP Reset Read Protect operation.
        /// </summary>
        public class ResetReadProtectParams
        {
            uint m_nAccessPassword;
            public ResetReadProtectParams()
            {
                // The default password is zero.
                m_nAccessPassword = 0;
            }
            /// <summary>
            /// Property to get Password to be used to communicate with the tag.
            /// </summary>
            public uint AccessPassword
            {
                get
                {
                    return m_nAccessPassword;
                }
                set
                {
                    m_nAccessPassword = value;
                }
            }
        }
        /// <summary>
        /// Unlike the other NXP parameter classes, this one has no constructor, so both fields
        /// start at the type defaults of zero.
        /// </summary>
        public class ChangeConfigParams
        {
            /// <summary>
            /// These fields are internal so other code in the assembly can read them directly as
            /// well as through the properties.
            /// </summary>
            internal uint m_nAccessPassword;
            internal ushort m_NXPChangeConfigWord;

            public uint AccessPassword
            {
                get
                {
                    return m_nAccessPassword;
                }
                set
                {
                    m_nAccessPassword = value;
                }
            }
            /// <summary>
            /// This 16-bit value is sent to the tag exactly as given. This class does no checking
            /// or masking of bits.
            /// </summary>
            public ushort NXPChangeConfigWord
            {
                get
                {
                    return m_NXPChangeConfigWord;
                }
                set
                {
                    m_NXPChangeConfigWord = value;
                }

            }
        }
        /// <summary>
        /// The constructor is internal, so only the library creates these objects. ConfigWord has a
        /// getter only, so callers cannot change it.
        /// </summary>
        public class ChangeConfigResult
        {
            internal ushort m_ConfigWord;

            internal ChangeConfigResult()
            {
                m_ConfigWord = 0;
            }

            public ushort ConfigWord
            {
                get
                {
                    return m_ConfigWord;
                }
            }
        }
    }
}
