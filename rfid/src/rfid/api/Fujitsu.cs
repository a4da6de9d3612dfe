using System;

namespace rfid.api
{
    /// <summary>
    /// Fujitsu specific custom Gen 2 tag operations and helper utilities/classes
    /// </summary>
    public partial class Fujitsu
    {
        #region Data Members

        /// <summary>
        /// Opaque RFID Library Handle for the particular connected reader
        /// </summary>
        internal IntPtr m_hReaderHandle;

        /// <summary>
        /// This member holds the pointer to tagdatastruct.  This would be used
        /// by Vellarex API layer to fill the data. Its initialized at Connect
        /// method time
        /// </summary>
        internal IntPtr m_pTagDataStruct;

        /// <summary>
        /// This member indicates whether the Universal Time Clock is supported
        /// by the Firmware
        /// </summary>
        internal bool m_IsUTCClockSupported;

        /// <summary>
        /// Values of this member is assigned by VellarexCapi and could either
        /// be Vellarex RfidApi Version 2 or Version 3.
        /// </summary>
        internal RfidApi4Abstract m_rfidApi4Abstract;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor of the Fujitsu Custom Gen 2 class
        /// </summary>
        internal Fujitsu()
        {
            // Each handle starts as IntPtr.Zero and stays so until whatever connects the reader
            // assigns it; the operations below pass it on without checking for zero.
            m_hReaderHandle = IntPtr.Zero;      // opaque hReader handle
            // Only the blocking ReadBlockLock, BurstWrite and BurstErase calls hand this pointer
            // down so the tag report can be filled in; every other call passes IntPtr.Zero in its
            // place.
            m_pTagDataStruct = IntPtr.Zero;     // TagData structure Pointer (unmanaged)
            // Every access call passes this flag through unchanged, so a tag report only carries a
            // UTC time stamp when it has been set to true.
            m_IsUTCClockSupported = false;  // Is this Firmware version UTC clock compatible?
        }
        #endregion

        #region ChangeWordLock
        /// <summary>
        /// Synchronously executes the ChangeWordLock operation
        /// <para>
        /// The successful execution simultaneously reads the content of the specified Gen 2 Tag and then performs 
        /// the ChangeWordLock operation client has specified thru the ChangeWordLockAccessParams.
        /// </para>
        /// <para>On failure an exception is thrown</para>
        /// <para>
        /// ChangeWordLock  - Performs the ChangeWordLock operation. ChangeWordLock command can change the Lock status of
        /// "Block ID" or "Block ID + Area Code".<br/>
        /// The Reader can have only one ChangeWordLock operation request queued. Client has to wait for the Synchronous  (Wait) 
        /// call to return or for the Asynchronous (Event) call to return the result thru RFID_ACCESS_COMPLETED_EVENT
        /// </para>
        /// </summary>
        /// <param name="tagID">TagID of the tag on which theChangeWordLock operation is to be performed</param>
        /// <param name="changeWordLockAccessParams">Fujitsu ChangeWordLock Access Operation details (Read description above)</param>
        /// <param name="antennaInfo">Antenna configuration for this operation. See <see cref="AntennaInfo"/> enum for more details</param>
        /// <remarks>TagID is expected to be a Hex String.</remarks>
        public void ChangeWordLockWait(string tagID, ChangeWordLockAccessParams changeWordLockAccessParams, AntennaInfo antennaInfo)
        {
            // The tag ID checks run in this order so that a null string throws before its Length
            // is read.
            if (tagID == null)
            {
                throw new InvalidUsageException("ChangeWordLockWait - tagID is null", Resources.GetString("ERROR_PARAMETER_NULL"));
            }
            else if (tagID.Length == 0)
            {
                throw new InvalidUsageException("ChangeWordLockWait - tagID is empty", Resources.GetString("ERROR_PARAMETER_EMPTY"));
            }
            else if (tagID.Length % 2 != 0)
            {
                // The tag ID is a hex string of whole bytes, two characters each, so an odd length
                // is rejected before any reader call; for example "3000A1" passes and "3000A"
                // throws.
                throw new InvalidUsageException("ChangeWordLockWait - tagID is Invalid", Resources.GetString("ERROR_PARAMETER_LENGTH_INVALID"));
            }
            else if (changeWordLockAccessParams == null)
            {
                // The parameter object is checked last, so a caller that passes a bad tag ID and
                // null parameters gets the tag ID error.
                throw new InvalidUsageException("ChangeWordLockWait - changeWordLockAccessParams is null", Resources.GetString("ERROR_PARAMETER_NULL"));
            }
            // A null TagData is passed by ref because this operation returns no result to the
            // caller; any report the reader sends back is dropped.
            TagData tagData = null;

            //set the accessoperationparameters object
            CAPIAccess.AccessOperationParams accessOperationParams = new CAPIAccess.AccessOperationParams();

            // The operation code tells the lower layer which params field to marshal, so it must
            // match the field set on the next line.
            accessOperationParams.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_FUJITSU_CHANGE_WORDLOCK;

            //change WordLock parameters
            accessOperationParams.m_ChangeWordLockParams = changeWordLockAccessParams;
            // do the blocking call

            RFIDResults error = m_rfidApi4Abstract.C1G2AccessOperation(
                                                    m_hReaderHandle,
                                                    tagID,
                                                    ref accessOperationParams,
                                                    null, //access filter
                                                    antennaInfo,
                                                    null, //tag operation params
                                                    ref tagData,
                                                    IntPtr.Zero,
                                                    m_IsUTCClockSupported,
                                                    IntPtr.Zero);

            // Any result other than success is turned into an exception, so a normal return means
            // the reader accepted and finished the operation.
            if (error != RFIDResults.RFID_API_SUCCESS)
            {
                // The caller name passed here is how the exception identifies the failing
                // operation, so it has to match this method's name.
                ProcessErrorCode.ThrowException(
                    m_hReaderHandle,
                    "ChangeWordLockWait", // Caller
                    error,
                    true,
                    m_rfidApi4Abstract);
            }
        }

        /// <summary>
        /// Asynchronously executes the ChangeWordLock operation
        /// <para>
        /// The successful execution simultaneously reads the content of the specified Gen 2 Tag and then performs 
        /// the ChangeWordLock operation client has specified thru the ChangeWordLockAccessParams.
        /// This method returns immediately either with success or throws exception on immediate failure.
        /// </para>
        /// <para>
        /// ChangeWordLock  - Performs the ChangeWordLock operation. ChangeWordLock command can change the Lock status of
        /// "Block ID" or " Block ID + Area Code".<br/>
        /// The Reader can have only one ChangeWordLock operation request queued.
        /// The call returns immediately to the caller and client needs to wait for the result from the RFID_ACCESS_COMPLETED_EVENT to
        /// obtain the result of the operation.
        /// </para>
        /// <para>Before making this call the client must associate a handler to the RFID_ACCESS_COMPLETE_EVENT thru RegisterForEvents } 
        /// to receive the results through the handler.</para>
        /// </summary>
        /// <param name="changeWordLockAccessParams">Fujitsu ChangeWordLock Access Operation details (Read description above)</param>
        /// <param name="accessFilter">
        /// <see cref="AccessFilter"/> if not null, the operation will be performed on any Gen 2 Tag that matches the specified 
        /// AccessFilter attributes. Note that there is no TagID in this case.
        /// </param>
        /// <param name="antennaInfo">Antenna configuration for this operation. See <see cref="AntennaInfo"/> enum for more details</param>
        public void ChangeWordLockEvent(ChangeWordLockAccessParams changeWordLockAccessParams, AccessFilter accessFilter,
                                         AntennaInfo antennaInfo)
        {
            // In the event form the tagData reference is only a placeholder; results arrive
            // through the access-completed event and not through this variable.
            TagData tagData = null;
            // Only the parameter object is checked here; no tag ID is taken, and a null access
            // filter is handed to the reader as it is.
            if (changeWordLockAccessParams == null)
            {
                throw new InvalidUsageException("ChangeWordLockEvent - changeWordLockAccessParams", Resources.GetString("ERROR_PARAMETER_NULL"));
            }

            //set the accessoperationparameters object
            CAPIAccess.AccessOperationParams accessOperationParams = new CAPIAccess.AccessOperationParams();

            // This is the same operation code the blocking form uses; only the tag ID, filter and
            // result pointer passed below are different.
            accessOperationParams.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_FUJITSU_CHANGE_WORDLOCK;
            //change WordLock parameters
            accessOperationParams.m_ChangeWordLockParams = changeWordLockAccessParams;

            // An empty tag ID together with the access filter lets the reader act on any tag that
            // matches the filter, not on one named tag.
            RFIDResults error = m_rfidApi4Abstract.C1G2AccessOperation(
                                                                m_hReaderHandle,
                                                                string.Empty,
                                                                ref accessOperationParams,
                                                                accessFilter,
                                                                antennaInfo,
                                                                null,//tag operation params
                                                                ref tagData,
                                                                IntPtr.Zero,
                                                                m_IsUTCClockSupported,
                                                                IntPtr.Zero);

            // A failure is only reported here if the request could not be started; errors that
            // happen later on the tag come back through the event.
            if (error != RFIDResults.RFID_API_SUCCESS)
            {
                // The final argument gives the error helper the same API layer that made the call,
                // so it can look up details of the error there.
                ProcessErrorCode.ThrowException(
                    m_hReaderHandle,
                    "ChangeWordLockEvent", // Caller
                    error,
                    true,
                    m_rfidApi4Abstract);
            }
        }
        #endregion

        #region ChangeBlockLock
        /// <summary>
        /// Synchronously executes the ChangeBlockLock operation
        /// <para>
        /// The successful execution simultaneously reads the content of the specified Gen 2 Tag and then performs 
        /// the ChangeBlockLock operation client has specified thru the ChangeBlockLockAccessParams.
        /// </para>
        /// <para>On failure an exception is thrown</para>
        /// <para>
        /// ChangeBlockLock - Performs the ChangeBlockLock operation. This command is shared authority to change Block Group
        /// Lock.  It can also change Block Group Lock one by one or collectively.
        /// The Reader can have only one ChangeBlockLock operation request queued. Client has to wait for the Synchronous  (Wait) 
        /// call to return or for the Asynchronous (Event) call to return the result thru RFID_ACCESS_COMPLETED_EVENT
        /// </para>
        /// </summary>
        /// <param name="tagID">TagID of the tag on which theChangeBlockLock operation is to be performed</param>
        /// <param name="changeBlockLockAccessParams">Fujitsu ChangeBlockLock Access Operation details (Read description above)</param>
        /// <param name="antennaInfo">Antenna configuration for this operation. See <see cref="AntennaInfo"/> enum for more details</param>
        /// <remarks>TagID is expected to be a Hex String.</remarks>
        public void ChangeBlockLockWait(string tagID, ChangeBlockLockAccessParams changeBlockLockAccessParams, AntennaInfo antennaInfo)
        {
            // These are the same tag ID checks as the other blocking calls: null, then empty, then
            // odd length, and only then the parameter object.
            if (tagID == null)
            {
                // Null and empty are kept as separate checks so that each one throws with its own
                // resource message.
                throw new InvalidUsageException("ChangeBlockLockWait - tagID", Resources.GetString("ERROR_PARAMETER_NULL"));
            }
            else if (tagID.Length == 0)
            {
                throw new InvalidUsageException("ChangeBlockLockWait - tagID is empty", Resources.GetString("ERROR_PARAMETER_EMPTY"));
            }
            else if (tagID.Length % 2 != 0)
            {
                // A tag ID with an odd number of hex characters cannot be split into whole bytes,
                // so it is stopped here before reaching the reader.
                throw new InvalidUsageException("ChangeBlockLockWait - tagID is Invalid", Resources.GetString("ERROR_PARAMETER_LENGTH_INVALID"));
            }
            else if (changeBlockLockAccessParams == null)
            {
                // A null parameter object would leave the ChangeBlockLock params field empty, so
                // it is rejected before the call is built.
                throw new InvalidUsageException("ChangeBlockLockWait - changeBlockLockAccessParams", Resources.GetString("ERROR_PARAMETER_NULL"));
            }
            // ChangeBlockLock returns nothing, so the TagData stays null and the unmanaged result
            // pointer below is IntPtr.Zero.
            TagData tagData = null;

            //set the accessoperationparameters object
            CAPIAccess.AccessOperationParams accessOperationParams = new CAPIAccess.AccessOperationParams();

            // The code selects ChangeBlockLock; the m_ChangeBlockLockParams field set next is the
            // one that goes with this code.
            accessOperationParams.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_FUJITSU_CHANGE_BLOCKLOCK;

            //change BlockLock parameters
            accessOperationParams.m_ChangeBlockLockParams = changeBlockLockAccessParams;
            // do the blocking call

            RFIDResults error = m_rfidApi4Abstract.C1G2AccessOperation(
                                                    m_hReaderHandle,
                                                    tagID,
                                                    ref accessOperationParams,
                                                    null, //access filter
                                                    antennaInfo,
                                                    null, //tag operation params
                                                    ref tagData,
                                                    IntPtr.Zero,
                                                    m_IsUTCClockSupported,
                                                    IntPtr.Zero);

            // On failure the helper throws, so execution never reaches the end of the method after
            // an error.
            if (error != RFIDResults.RFID_API_SUCCESS)
            {
                // The caller name and reader handle go to the helper so the exception it throws
                // can say which operation failed.
                ProcessErrorCode.ThrowException(
                    m_hReaderHandle,
                    "ChangeBlockLockWait", // Caller
                    error,
                    true,
                    m_rfidApi4Abstract);
            }
        }

        /// <summary>
        /// Asynchronously executes the ChangeBlockLock operation
        /// <para>
        /// The successful execution simultaneously reads the content of the specified Gen 2 Tag and then performs 
        /// the ChangeBlockLock operation client has specified thru the ChangeBlockLockAccessParams.
        /// This method returns immediately either with success or throws exception on immediate failure.
        /// </para>
        /// <para>
        /// ChangeBlockLock - Performs the ChangeBlockLock operation. This command is shared authority to change Block Group
        /// Lock.  It can also change Block Group Lock one by one or collectively.
        /// The Reader can have only one ChangeBlockLock operation request queued.
        /// The call returns immediately to the caller and client needs to wait for the result from the RFID_ACCESS_COMPLETED_EVENT to
        /// obtain the result of the operation.
        /// </para>
        /// <para>Before making this call the client must associate a handler to the RFID_ACCESS_COMPLETE_EVENT thru RegisterForEvents } 
        /// to receive the results through the handler.</para>
        /// </summary>
        /// <param name="changeBlockLockAccessParams">Fujitsu ChangeBlockLock Access Operation details (Read description above)</param>
        /// <param name="accessFilter">
        /// <see cref="AccessFilter"/> if not null, the operation will be performed on any Gen 2 Tag that matches the specified 
        /// AccessFilter attributes. Note that there is no TagID in this case.
        /// </param>
        /// <param name="antennaInfo">Antenna configuration for this operation. See <see cref="AntennaInfo"/> enum for more details</param>
        public void ChangeBlockLockEvent(ChangeBlockLockAccessParams changeBlockLockAccessParams, AccessFilter accessFilter,
                                         AntennaInfo antennaInfo)
        {
            // The placeholder is declared before validation; it is only used as the ref argument
            // of the background call.
            TagData tagData = null;
            // Without a tag ID the parameter object is the only argument this form validates
            // before starting the operation.
            if (changeBlockLockAccessParams == null)
            {
                throw new InvalidUsageException("ChangeBlockLockEvent - changeBlockLockAccessParams", Resources.GetString("ERROR_PARAMETER_NULL"));
            }

            //set the accessoperationparameters object
            CAPIAccess.AccessOperationParams accessOperationParams = new CAPIAccess.AccessOperationParams();

            // Shares its operation code with ChangeBlockLockWait; the Wait/Event split is made
            // only by the arguments below.
            accessOperationParams.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_FUJITSU_CHANGE_BLOCKLOCK;
            //ChangeBlockLock parameters
            accessOperationParams.m_ChangeBlockLockParams = changeBlockLockAccessParams;

            // An empty tag ID plus the access filter selects any tag that matches; IntPtr.Zero
            // means no tag data structure is filled in.
            RFIDResults error = m_rfidApi4Abstract.C1G2AccessOperation(
                                                                m_hReaderHandle,
                                                                string.Empty,
                                                                ref accessOperationParams,
                                                                accessFilter,
                                                                antennaInfo,
                                                                null,//tag operation params
                                                                ref tagData,
                                                                IntPtr.Zero,
                                                                m_IsUTCClockSupported,
                                                                IntPtr.Zero);

            // Only a failure to start the operation is thrown here; the outcome on the tag arrives
            // through the access-completed event.
            if (error != RFIDResults.RFID_API_SUCCESS)
            {
                // The flag and the API layer object are passed the same way as in every other
                // operation in this class.
                ProcessErrorCode.ThrowException(
                    m_hReaderHandle,
                    "ChangeBlockLockEvent", // Caller
                    error,
                    true,
                    m_rfidApi4Abstract);
            }
        }/*[FUJITSU]:ChangeBlockLockEvent*/

        #endregion

        #region ReadBlockLock
        /// <summary>
        /// Synchronously reads the block lock for specified Gen2 Tag and after a successful read
        /// performs the read block lock operation requested thru the ReadBlockLockAccessParams.
        /// On failure an exception is thrown.
        /// <para>
        /// ReadBlockLock - Performs the ReadBlockLock operation. This command is shared authority to Read Block Group
        /// Lock.  It can also Read Block Group Lock one by one or collectively.
        /// The Reader can have only one ReadBlockLock operation request queued. Client has to wait for the Synchronous  (Wait) 
        /// call to return or for the Asynchronous (Event) call to return the result thru RFID_ACCESS_COMPLETED_EVENT.
        /// </para>
        /// </summary>
        /// <param name="tagID">TagID of the tag on which theReadBlockLock operation is to be performed</param>
        /// <param name="readBlockLockAccessParams">Fujitsu ReadBlockLock Access Operation details (Read description above)</param>
        /// <param name="antennaInfo">Antenna configuration for this operation. See <see cref="AntennaInfo"/> enum for more details</param>
        /// <returns>On Success, the TagData is returned; Blocklock value is returned in the TagOpReport (TagData.TagOpReport.LockStatus)</returns>
        /// <see cref="TagOpReport"/>
        /// <remarks>TagID is expected to be a Hex String.</remarks>
        public TagData ReadBlockLockWait(string tagID, ReadBlockLockAccessParams readBlockLockAccessParams, AntennaInfo antennaInfo)
        {
            // Starts as null so that the failure path below can hand back null if ThrowException
            // returns without throwing.
            TagData tagData = null;
            // Validation order is null, empty, odd length, then parameters, so the first problem
            // found decides which exception is thrown.
            if (tagID == null)
            {
                // An exception rather than a null return, so callers do not need to check the
                // result for null on bad input.
                throw new InvalidUsageException("ReadBlockLockWait - tagID", Resources.GetString("ERROR_PARAMETER_NULL"));
            }
            else if (tagID.Length == 0)
            {
                throw new InvalidUsageException("ReadBlockLockWait - tagID is empty", Resources.GetString("ERROR_PARAMETER_EMPTY"));
            }
            else if (tagID.Length % 2 != 0)
            {
                // The tag ID must have an even length, one byte for every two hex characters.
                throw new InvalidUsageException("ReadBlockLockWait - tagID is Invalid", Resources.GetString("ERROR_PARAMETER_LENGTH_INVALID"));
            }
            else if (readBlockLockAccessParams == null)
            {
                // The BlockGroupOffset in these parameters is the only input the read needs, so a
                // null object cannot be sent.
                throw new InvalidUsageException("ReadBlockLockWait - readBlockLockAccessParams", Resources.GetString("ERROR_PARAMETER_NULL"));
            }
            // A fresh TagData is created here, unlike the lock-changing calls, because this call
            // returns the block lock status that the reader fills in.
            tagData = new TagData();

            //set the accessoperationparameters object
            CAPIAccess.AccessOperationParams accessOperationParams = new CAPIAccess.AccessOperationParams();

            // READ_BLOCKLOCK is one of the three codes whose blocking call passes
            // m_pTagDataStruct, so a report comes back.
            accessOperationParams.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_FUJITSU_READ_BLOCKLOCK;

            //Read BlockLock parameters
            accessOperationParams.m_ReadBlockLockParams = readBlockLockAccessParams;
            // do the blocking call

            RFIDResults error = m_rfidApi4Abstract.C1G2AccessOperation(
                                                    m_hReaderHandle,
                                                    tagID,
                                                    ref accessOperationParams,
                                                    null, //access filter
                                                    antennaInfo,
                                                    null, //tag operation params
                                                    ref tagData,
                                                    m_pTagDataStruct,
                                                    m_IsUTCClockSupported,
                                                    IntPtr.Zero);

            // The result is checked before tagData is used, so a failed read never returns a
            // half-filled object.
            if (error != RFIDResults.RFID_API_SUCCESS)
            {
                // This helper is expected to throw; the line after it only runs if it returns
                // without throwing.
                ProcessErrorCode.ThrowException(
                    m_hReaderHandle,
                    "ReadBlockLockWait", // Caller
                    error,
                    true,
                    m_rfidApi4Abstract);
                // If the helper returns without throwing, clearing tagData makes the caller get
                // null instead of a TagData that holds no lock status.
                tagData = null;
            }
            // On success the block lock value is in the TagOpReport of the returned TagData.
            return tagData;
        }

        /// <summary>
        /// Asynchronously reads the block lock for specified Gen2 Tag and after a successful read
        /// performs the ReadBlockLock operation requested thru the ReadBlockLockAccessParams.
        /// <para>
        /// ReadBlockLock - Performs the ReadBlockLock operation. This command is shared authority to Read Block Group
        /// Lock.  It can also Read Block Group Lock one by one or collectively.
        /// The Reader can have only one ReadBlockLock operation request queued. The method returns immidiately and the 
        /// results can be obtained by the client asynchronously thru the AccessCompletedEvent.
        /// </para>
        /// <para>Before making this call the client must associate a handler to the RFID_ACCESS_COMPLETE_EVENT thru RegisterForEvents } 
        /// to receive the results through the handler.</para>
        /// </summary>
        /// <param name="readBlockLockAccessParams">Fujitsu ReadBlockLock Access Operation details (Read description above)</param>
        /// <param name="accessFilter">
        /// <see cref="AccessFilter"/> if not null, the operation will be performed on any Gen 2 Tag that matches the specified 
        /// AccessFilter attributes. Note that there is no TagID in this case.
        /// </param>
        /// <param name="antennaInfo">Antenna configuration for this operation. See <see cref="AntennaInfo"/> enum for more details</param>
        public void ReadBlockLockEvent(ReadBlockLockAccessParams readBlockLockAccessParams, AccessFilter accessFilter, AntennaInfo antennaInfo)
        {
            // The event form keeps tagData null and passes IntPtr.Zero, so the lock status is only
            // delivered through the event.
            TagData tagData = null;
            // The same null check as the blocking form; the filter and antenna info are not
            // checked.
            if (readBlockLockAccessParams == null)
            {
                // The message names the Event method so it can be told apart from the
                // ReadBlockLockWait error.
                throw new InvalidUsageException("ReadBlockLockEvent - readBlockLockAccessParams", Resources.GetString("ERROR_PARAMETER_NULL"));
            }

            //set the accessoperationparameters object
            CAPIAccess.AccessOperationParams accessOperationParams = new CAPIAccess.AccessOperationParams();

            // Same operation code as the blocking read; a filter instead of a tag ID is what makes
            // this call act on any matching tag.
            accessOperationParams.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_FUJITSU_READ_BLOCKLOCK;

            //read BlockLock parameters
            accessOperationParams.m_ReadBlockLockParams = readBlockLockAccessParams;

            // No result structure is passed, which is why the method returns void even though it
            // reads data.
            RFIDResults error = m_rfidApi4Abstract.C1G2AccessOperation(
                                                    m_hReaderHandle,
                                                    string.Empty,
                                                    ref accessOperationParams,
                                                    accessFilter,
                                                    antennaInfo,
                                                    null, //tag operation params
                                                    ref tagData,
                                                    IntPtr.Zero,
                                                    m_IsUTCClockSupported,
                                                    IntPtr.Zero);

            // Success here means the read was started; its result comes with the access-completed
            // event.
            if (error != RFIDResults.RFID_API_SUCCESS)
            {
                // Errors are reported under the ReadBlockLockEvent caller name.
                ProcessErrorCode.ThrowException(
                    m_hReaderHandle,
                    "ReadBlockLockEvent", // Caller
                    error,
                    true,
                    m_rfidApi4Abstract);
            }
        }

        #endregion

        #region BurstWrite
        /// <summary>
        /// Synchronously performs the Burst Write operation for the specified Gen2 Tag.
        /// <para>
        /// BurstWrite - Performs the BurstWrite operation. This command provides the ability to write data into 
        /// multiple words, faster compared to Write operation.
        /// The Reader can have only one BurstWrite operation request queued. Client has to wait for the Synchronous  (Wait) 
        /// call to return or for the Asynchronous (Event) call to return the result thru RFID_ACCESS_COMPLETED_EVENT.
        /// </para>
        /// On failure an exception is thrown.
        /// </summary>
        /// <param name="tagID">TagID of the tag on which the BurstWrite operation is to be performed</param>
        /// <param name="burstWriteAccessParams">Fujitsu BurstWrite Access Operation details (Read description above)</param>
        /// <param name="antennaInfo">Antenna configuration for this operation. See <see cref="AntennaInfo"/> enum for more details</param>
        /// <returns>TagData on success. 
        /// <para>In addition to the TagID, the response can include the following fields:</para>
        /// <para>AntennaID, ChecksumValid, RSSI, SelectedProtocol, Response,  and WordsWritten</para>
        /// <para>[If Platform supports UTC Clock and the firmware passes it in the Tag Report] UTCTimeStamp</para>
        /// <para>See <see cref="TagData"/> and <see cref="TagOpReport"/> for more details on the above fields.</para>
        /// </returns>
        /// <remarks>TagID is expected to be a Hex String.</remarks>
        public TagData BurstWriteWait(string tagID, BurstWriteAccessParams burstWriteAccessParams, AntennaInfo antennaInfo)
        {
            // Kept null until validation passes, so nothing is allocated for requests that are
            // rejected.
            TagData tagData = null;
            // The tag ID is checked first, in the same order as every other blocking call.
            if (tagID == null)
            {
                throw new InvalidUsageException("BurstWriteWait - tagID", Resources.GetString("ERROR_PARAMETER_NULL"));
            }
            else if (tagID.Length == 0)
            {
                throw new InvalidUsageException("BurstWriteWait - tagID is empty", Resources.GetString("ERROR_PARAMETER_EMPTY"));
            }
            else if (tagID.Length % 2 != 0)
            {
                // The tag ID has to be an even number of hex characters, two per byte.
                throw new InvalidUsageException("BurstWriteWait - tagID is Invalid", Resources.GetString("ERROR_PARAMETER_LENGTH_INVALID"));
            }
            else if (burstWriteAccessParams == null)
            {
                // The parameters are checked before their BurstWriteData is read, so a null object
                // cannot cause a NullReferenceException.
                throw new InvalidUsageException("BurstWriteWait - burstWriteAccessParams", Resources.GetString("ERROR_PARAMETER_NULL"));
            }
            else if (burstWriteAccessParams.BurstWriteData == null)
            {
                // A null data array is rejected on its own, before its Length is read.
                throw new InvalidUsageException("BurstWriteWait - burstWriteAccessParams.BurstWriteData", Resources.GetString("ERROR_PARAMETER_NULL"));
            }
            else if (burstWriteAccessParams.BurstWriteData.Length == 0)
            {
                // This form checks the length of the array itself, while BurstWriteEvent checks
                // BurstWriteDataLength; the two are separate values and neither check looks at the
                // other.
                throw new InvalidUsageException("BurstWriteWait - burstWriteAccessParams.BurstWriteData", Resources.GetString("ERROR_PARAMETER_EMPTY"));
            }
            // Allocated because BurstWrite returns a report, for example WordsWritten, that is
            // filled in through m_pTagDataStruct.
            tagData = new TagData();

            //set the accessoperationparameters object
            CAPIAccess.AccessOperationParams accessOperationParams = new CAPIAccess.AccessOperationParams();

            // The BURST_WRITE code goes together with m_BurstWriteParams; setting a different
            // params field would leave this one empty.
            accessOperationParams.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_FUJITSU_BURST_WRITE;

            //Set Burst write parameters
            accessOperationParams.m_BurstWriteParams = burstWriteAccessParams;
            // do the blocking call

            RFIDResults error = m_rfidApi4Abstract.C1G2AccessOperation(
                                                    m_hReaderHandle,
                                                    tagID,
                                                    ref accessOperationParams,
                                                    null, //access filter
                                                    antennaInfo,
                                                    null, //tag operation params
                                                    ref tagData,
                                                    m_pTagDataStruct,
                                                    m_IsUTCClockSupported,
                                                    IntPtr.Zero);

            // The check runs before tagData is returned so the caller never gets a report from a
            // write that failed.
            if (error != RFIDResults.RFID_API_SUCCESS)
            {
                // Failures are thrown under the BurstWriteWait name.
                ProcessErrorCode.ThrowException(
                    m_hReaderHandle,
                    "BurstWriteWait", // Caller
                    error,
                    true,
                    m_rfidApi4Abstract);
                // Only reached if the helper returns; the caller then gets null and not an empty
                // report.
                tagData = null;
            }
            // On success the report can include WordsWritten, RSSI and the antenna ID.
            return tagData;
        }

        /// <summary>
        /// Asynchronously performs the Burst Write operation for the specified Gen2 Tag.
        /// <para>
        /// BurstWrite - Performs the BurstWrite operation. This command provides the ability to write data into 
        /// multiple words, faster compared to Write operation.
        /// The Reader can have only one BurstWrite operation request queued. The method returns immidiately and the 
        /// results can be obtained by the client asynchronously thru the AccessCompletedEvent.
        /// </para>
        /// <para>On failure an exception is thrown.</para>
        /// <para>Before making this call the client must associate a handler to the RFID_ACCESS_COMPLETE_EVENT thru RegisterForEvents } 
        /// to receive the results through the handler.</para>
        /// </summary>
        /// <param name="burstWriteAccessParams">Fujitsu BurstWrite Access Operation details (Read description above)</param>
        /// <param name="accessFilter">
        /// <see cref="AccessFilter"/> if not null, the operation will be performed on any Gen 2 Tag that matches the specified 
        /// AccessFilter attributes. Note that there is no TagID in this case.
        /// </param>
        /// <param name="antennaInfo">Antenna configuration for this operation. See <see cref="AntennaInfo"/> enum for more details</param>
        public void BurstWriteEvent(BurstWriteAccessParams burstWriteAccessParams, AccessFilter accessFilter, AntennaInfo antennaInfo)
        {
            // The parameter object is checked before its fields are read.
            if (burstWriteAccessParams == null)
            {
                throw new InvalidUsageException("BurstWriteEvent - burstWriteAccessParams", Resources.GetString("ERROR_PARAMETER_NULL"));
            }
            else if (burstWriteAccessParams.BurstWriteData == null)
            {
                // A null data array is rejected, but the array's Length is not compared with
                // BurstWriteDataLength here.
                throw new InvalidUsageException("BurstWriteEvent - burstWriteAccessParams.BurstWriteData", Resources.GetString("ERROR_PARAMETER_NULL"));
            }
            else if (burstWriteAccessParams.BurstWriteDataLength == 0)
            {
                // This checks the declared byte count, not the array length, so an empty array
                // with a non-zero BurstWriteDataLength gets through this check.
                throw new InvalidUsageException("BurstWriteEvent -  burstWriteAccessParams.BurstWriteDataLength", Resources.GetString("ERROR_PARAM_ZERO_LENGTH"));
            }
            //tag data
            TagData tagData = null;

            //set the accessoperationparameters object
            CAPIAccess.AccessOperationParams accessOperationParams = new CAPIAccess.AccessOperationParams();

            // Same code as BurstWriteWait; the empty tag ID and the access filter below make this
            // a filtered background write.
            accessOperationParams.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_FUJITSU_BURST_WRITE;
            //Set Burst write parameters
            accessOperationParams.m_BurstWriteParams = burstWriteAccessParams;

            // do the use non blocking call

            RFIDResults error = m_rfidApi4Abstract.C1G2AccessOperation(
                                                                m_hReaderHandle,
                                                                string.Empty,
                                                                ref accessOperationParams,
                                                                accessFilter,
                                                                antennaInfo,
                                                                null,//tag operation params
                                                                ref tagData,
                                                                IntPtr.Zero,
                                                                m_IsUTCClockSupported,
                                                                IntPtr.Zero);

            // Success only means the write was started; the words written are reported through the
            // access-completed event.
            if (error != RFIDResults.RFID_API_SUCCESS)
            {
                // Errors are raised under the BurstWriteEvent name.
                ProcessErrorCode.ThrowException(
                    m_hReaderHandle,
                    "BurstWriteEvent", // Caller
                    error,
                    true,
                    m_rfidApi4Abstract);
            }
        }

        #endregion

        #region BurstErase
        /// <summary>
        /// Synchronously performs the Burst Erase operation for the specified Gen2 Tag.
        /// <para>
        /// BurstErase - Performs the BurstErase operation. This command provide the ability to erase data to multiple words faster compared to 
        /// Erase operation.
        /// The Reader can have only one BurstErase operation request queued. Client has to wait for the Synchronous  (Wait) 
        /// call to return or for the Asynchronous (Event) call to return the result thru RFID_ACCESS_COMPLETED_EVENT.
        /// </para>
        /// On failure an exception is thrown.
        /// </summary>
        /// <param name="tagID">TagID of the tag on which the BurstErase operation is to be performed</param>
        /// <param name="burstEraseAccessParams">Fujitsu BurstErase Access Operation details (Read description above)</param>
        /// <param name="antennaInfo">Antenna configuration for this operation. See <see cref="AntennaInfo"/> enum for more details</param>
        /// <returns>TagData on success.
        /// <para>In addition to the TagID, the response can include the following fields: </para>
        /// <para> AntennaID, ChecksumValid, RSSI, SelectedProtocol, Response And WordsWritten</para>
        /// <para>[If Platform supports UTC Clock and the firmware passes it in the Tag Report] UTCTimeStamp</para>
        /// <para>See <see cref="TagData"/> and <see cref="TagOpReport"/> for more details on the above fields.</para>
        /// </returns>
        /// <remarks>TagID is expected to be a Hex String.</remarks>
        public TagData BurstEraseWait(string tagID, BurstEraseAccessParams burstEraseAccessParams, AntennaInfo antennaInfo)
        {
            // Starts null so the failure path can return null if the error helper returns.
            TagData tagData = null;
            // Same null, empty and even-length checks on the tag ID as the other blocking calls.
            if (tagID == null)
            {
                throw new InvalidUsageException("BurstEraseWait - tagID", Resources.GetString("ERROR_PARAMETER_NULL"));
            }
            else if (tagID.Length == 0)
            {
                throw new InvalidUsageException("BurstEraseWait - tagID is empty", Resources.GetString("ERROR_PARAMETER_EMPTY"));
            }
            else if (tagID.Length % 2 != 0)
            {
                // Odd-length hex tag IDs are rejected before the reader is called.
                throw new InvalidUsageException("BurstEraseWait - tagID is Invalid", Resources.GetString("ERROR_PARAMETER_LENGTH_INVALID"));
            }
            else if (burstEraseAccessParams == null)
            {
                // Only the parameter object is null-checked; the value of BurstEraseLength is not
                // validated here.
                throw new InvalidUsageException("BurstEraseWait - burstEraseAccessParams", Resources.GetString("ERROR_PARAMETER_NULL"));
            }
            // Allocated because the blocking erase returns a report through m_pTagDataStruct.
            tagData = new TagData();

            //set the accessoperationparameters object
            CAPIAccess.AccessOperationParams accessOperationParams = new CAPIAccess.AccessOperationParams();

            // The BURST_ERASE code goes together with the m_BurstEraseParams field set next.
            accessOperationParams.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_FUJITSU_BURST_ERASE;

            //Burst erase parameters
            accessOperationParams.m_BurstEraseParams = burstEraseAccessParams;

            // The tag ID, a null filter and the tag data structure make this a blocking erase on
            // one tag that returns a report.
            RFIDResults error = m_rfidApi4Abstract.C1G2AccessOperation(
                                                    m_hReaderHandle,
                                                    tagID,
                                                    ref accessOperationParams,
                                                    null, //access filter
                                                    antennaInfo,
                                                    null, //tag operation params
                                                    ref tagData,
                                                    m_pTagDataStruct,
                                                    m_IsUTCClockSupported,
                                                    IntPtr.Zero);

            // tagData is only returned after a successful result.
            if (error != RFIDResults.RFID_API_SUCCESS)
            {
                // Failures are raised under the BurstEraseWait name.
                ProcessErrorCode.ThrowException(
                    m_hReaderHandle,
                    "BurstEraseWait", // Caller
                    error,
                    true,
                    m_rfidApi4Abstract);
                // If the helper returns without throwing, the caller gets null and no report.
                tagData = null;
            }
            // On success the report holds the fields listed in the summary, including
            // WordsWritten.
            return tagData;
        }

        /// <summary>
        /// Asynchronously performs the Burst Erase operation for the specified Gen2 Tag.
        /// <para>
        /// BurstErase - Performs the BurstErase operation. This command provide the ability to erase data to multiple words faster compared 
        /// to Erase operation.
        /// The Reader can have only one BurstErase operation request queued. The method returns immidiately and the 
        /// results can be obtained by the client asynchronously thru the AccessCompletedEvent.
        /// </para>On failure an exception is thrown.
        /// <para>Before making this call the client must associate a handler to the RFID_ACCESS_COMPLETE_EVENT thru RegisterForEvents } 
        /// to receive the results through the handler.</para>
        /// </summary>
        /// <param name="burstEraseAccessParams">Fujitsu BurstErase Access Operation details (Read description above)</param>
        /// <param name="accessFilter">
        /// <see cref="AccessFilter"/> if not null, the operation will be performed on any Gen 2 Tag that matches the specified 
        /// AccessFilter attributes. Note that there is no TagID in this case.
        /// </param>
        /// <param name="antennaInfo">Antenna configuration for this operation. See <see cref="AntennaInfo"/> enum for more details</param>
        public void BurstEraseEvent(BurstEraseAccessParams burstEraseAccessParams, AccessFilter accessFilter, AntennaInfo antennaInfo)
        {
            //tag data  (future use)
            TagData tagData = null;
            // Only the null check is done; unlike BurstWriteEvent there is no length field to
            // check for zero.
            if (burstEraseAccessParams == null)
            {
                throw new InvalidUsageException("BurstEraseEvent - burstEraseAccessParams", Resources.GetString("ERROR_PARAMETER_NULL"));
            }

            //set the accessoperationparameters object
            CAPIAccess.AccessOperationParams accessOperationParams = new CAPIAccess.AccessOperationParams();

            // Same code as the blocking erase; the filter and the empty tag ID below make it apply
            // to any matching tag.
            accessOperationParams.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_FUJITSU_BURST_ERASE;
            //Burst Erase parameters
            accessOperationParams.m_BurstEraseParams = burstEraseAccessParams;

            // IntPtr.Zero in place of the tag data structure, so results come only through the
            // event.
            RFIDResults error = m_rfidApi4Abstract.C1G2AccessOperation(
                                                                m_hReaderHandle,
                                                                string.Empty,
                                                                ref accessOperationParams,
                                                                accessFilter,
                                                                antennaInfo,
                                                                null,//tag operation params
                                                                ref tagData,
                                                                IntPtr.Zero,
                                                                m_IsUTCClockSupported,
                                                                IntPtr.Zero);

            // Success means the request was started, not that the erase finished.
            if (error != RFIDResults.RFID_API_SUCCESS)
            {
                // Errors are raised under the BurstEraseEvent name.
                ProcessErrorCode.ThrowException(
                    m_hReaderHandle,
                    "BurstEraseEvent", // Caller
                    error,
                    true,
                    m_rfidApi4Abstract);
            }
        }

        #endregion

        #region AreaReadLock
        /// <summary>
        /// Synchronously performs the Area Read Lock operation for the specified Gen2 Tag.
        /// <para>
        /// AreaReadLock - Performs the AreaReadLock operation. This command is shared authority to Read Area Group
        /// Lock.  It can also Read Area Group Lock one by one or collectively.
        /// The Reader can have only one AreaReadLock operation request queued. Client has to wait for the Synchronous  (Wait) 
        /// call to return or for the Asynchronous (Event) call to return the result thru RFID_ACCESS_COMPLETED_EVENT.
        /// </para>
        /// On failure an exception is thrown.
        /// </summary>
        /// <param name="tagID">TagID of the tag on which the AreaReadLock operation is to be performed</param>
        /// <param name="areaReadLockAccessParams">Fujitsu AreaReadLock Access Operation details (Read description above)</param>
        /// <param name="antennaInfo">Antenna configuration for this operation. See <see cref="AntennaInfo"/> enum for more details</param>
        /// <remarks>TagID is expected to be a Hex String.</remarks>
        public void AreaReadLockWait(string tagID, AreaReadLockAccessParams areaReadLockAccessParams, AntennaInfo antennaInfo)
        {
            // Same tag ID checks as the other blocking calls, run before the parameter check.
            if (tagID == null)
            {
                // A null tag ID is reported with the null message, and an empty one with the empty
                // message below.
                throw new InvalidUsageException("AreaReadLockWait - tagID", Resources.GetString("ERROR_PARAMETER_NULL"));
            }
            else if (tagID.Length == 0)
            {
                throw new InvalidUsageException("AreaReadLockWait - tagID is empty", Resources.GetString("ERROR_PARAMETER_EMPTY"));
            }
            else if (tagID.Length % 2 != 0)
            {
                // An odd-length tag ID cannot name whole bytes, so it is rejected.
                throw new InvalidUsageException("AreaReadLockWait - tagID is Invalid", Resources.GetString("ERROR_PARAMETER_LENGTH_INVALID"));
            }
            else if (areaReadLockAccessParams == null)
            {
                // The parameter object is required; its offset, mask and action values are not
                // checked here.
                throw new InvalidUsageException("AreaReadLockWait - areaReadLockAccessParams", Resources.GetString("ERROR_PARAMETER_NULL"));
            }
            // The blocking area read lock call returns nothing, so tagData stays null and no
            // result pointer is passed.
            TagData tagData = null;

            //set the accessoperationparameters object
            CAPIAccess.AccessOperationParams accessOperationParams = new CAPIAccess.AccessOperationParams();

            // AREA_READLOCK goes together with m_AreaReadLockParams, set next.
            accessOperationParams.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_FUJITSU_AREA_READLOCK;

            //Area ReadLock parameters
            accessOperationParams.m_AreaReadLockParams = areaReadLockAccessParams;
            // do the blocking call

            RFIDResults error = m_rfidApi4Abstract.C1G2AccessOperation(
                                                    m_hReaderHandle,
                                                    tagID,
                                                    ref accessOperationParams,
                                                    null, //access filter
                                                    antennaInfo,
                                                    null, //tag operation params
                                                    ref tagData,
                                                    IntPtr.Zero,
                                                    m_IsUTCClockSupported,
                                                    IntPtr.Zero);

            // The only result of this method is whether it throws.
            if (error != RFIDResults.RFID_API_SUCCESS)
            {
                // Failures are raised under the AreaReadLockWait name.
                ProcessErrorCode.ThrowException(
                    m_hReaderHandle,
                    "AreaReadLockWait", // Caller
                    error,
                    true,
                    m_rfidApi4Abstract);
            }
        }

        /// <summary>
        /// Asynchronously performs the Area Read Lock operation for the specified Gen2 Tag.
        /// <para>
        /// AreaReadLock - Performs the AreaReadLock operation. This command is shared authority to Read Area Group
        /// Lock.  It can also Read Area Group Lock one by one or collectively.
        /// The Reader can have only one AreaReadLock operation request queued. The method returns immidiately and the 
        /// results can be obtained by the client asynchronously thru the AccessCompletedEvent.
        /// </para>
        /// <para>Before making this call the client must associate a handler to the RFID_ACCESS_COMPLETE_EVENT thru RegisterForEvents } 
        /// to receive the results through the handler.</para>
        /// </summary>
        /// <param name="areaReadLockAccessParams">Fujitsu AreaReadLock Access Operation details (Read description above)</param>
        /// <param name="accessFilter">
        /// <see cref="AccessFilter"/> if not null, the operation will be performed on any Gen 2 Tag that matches the specified 
        /// AccessFilter attributes. Note that there is no TagID in this case.
        /// </param>
        /// <param name="antennaInfo">Antenna configuration for this operation. See <see cref="AntennaInfo"/> enum for more details</param>
        public void AreaReadLockEvent(AreaReadLockAccessParams areaReadLockAccessParams, AccessFilter accessFilter, AntennaInfo antennaInfo)
        {
            //tag data
            TagData tagData = null;
            // This form checks only the parameter object; the filter and antenna info go to the
            // reader as they are.
            if (areaReadLockAccessParams == null)
            {
                // The message names the Event method so it cannot be confused with the Wait error.
                throw new InvalidUsageException("AreaReadLockEvent - areaReadLockAccessParams", Resources.GetString("ERROR_PARAMETER_NULL"));
            }

            //set the accessoperationparameters object
            CAPIAccess.AccessOperationParams accessOperationParams = new CAPIAccess.AccessOperationParams();

            // Same operation code as the blocking form; the tag is chosen by the filter below and
            // not by an ID.
            accessOperationParams.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_FUJITSU_AREA_READLOCK;

            //Set Area ReadLock parameters
            accessOperationParams.m_AreaReadLockParams = areaReadLockAccessParams;

            // The empty tag ID together with the access filter selects the target tags.
            RFIDResults error = m_rfidApi4Abstract.C1G2AccessOperation(
                                                    m_hReaderHandle,
                                                    string.Empty,
                                                    ref accessOperationParams,
                                                    accessFilter,
                                                    antennaInfo,
                                                    null, //tag operation params
                                                    ref tagData,
                                                    IntPtr.Zero,
                                                    m_IsUTCClockSupported,
                                                    IntPtr.Zero);

            // The result on the tag comes later through the access-completed event.
            if (error != RFIDResults.RFID_API_SUCCESS)
            {
                // Errors starting the request are raised under the AreaReadLockEvent name.
                ProcessErrorCode.ThrowException(
                    m_hReaderHandle,
                    "AreaReadLockEvent", // Caller
                    error,
                    true,
                    m_rfidApi4Abstract);
            }
        }

        #endregion

        #region AreaWriteLock
        /// <summary>
        /// Synchronously performs the Area Write Lock operation for the specified Gen2 Tag.
        /// <para>
        /// AreaWriteLock - Performs the AreaWriteLock operation. This command is shared authority to Change Area Group
        /// Lock.  It can also Change Area Group Lock one by one or collectively.
        /// The Reader can have only one AreaWriteLock operation request queued. Client has to wait for the Synchronous  (Wait) 
        /// call to return or for the Asynchronous (Event) call to return the result thru RFID_ACCESS_COMPLETED_EVENT.
        /// </para>
        /// On failure an exception is thrown.
        /// </summary>
        /// <param name="tagID">TagID of the tag on which the AreaWriteLock operation is to be performed</param>
        /// <param name="areaWriteLockAccessParams">Fujitsu AreaWriteLock Access Operation details (Read description above)</param>
        /// <param name="antennaInfo">Antenna configuration for this operation. See <see cref="AntennaInfo"/> enum for more details</param>
        /// <remarks>TagID is expected to be a Hex String.</remarks>
        public void AreaWriteLockWait(string tagID, AreaWriteLockAccessParams areaWriteLockAccessParams, AntennaInfo antennaInfo)
        {
            // Same check order as every blocking call: null, empty, odd length, then parameters.
            if (tagID == null)
            {
                // The null check comes first so Length is never read on a null string.
                throw new InvalidUsageException("AreaWriteLockWait - tagID", Resources.GetString("ERROR_PARAMETER_NULL"));
            }
            else if (tagID.Length == 0)
            {
                throw new InvalidUsageException("AreaWriteLockWait - tagID is empty", Resources.GetString("ERROR_PARAMETER_EMPTY"));
            }
            else if (tagID.Length % 2 != 0)
            {
                // Odd-length hex tag IDs are rejected.
                throw new InvalidUsageException("AreaWriteLockWait - tagID is Invalid", Resources.GetString("ERROR_PARAMETER_LENGTH_INVALID"));
            }
            else if (areaWriteLockAccessParams == null)
            {
                // The parameter object is required; its mask and action values are passed through
                // without checks.
                throw new InvalidUsageException("AreaWriteLockWait - areaWriteLockAccessParams", Resources.GetString("ERROR_PARAMETER_NULL"));
            }
            //tag data
            TagData tagData = null;

            //set the accessoperationparameters object
            CAPIAccess.AccessOperationParams accessOperationParams = new CAPIAccess.AccessOperationParams();

            // AREA_WRITELOCK is a different code from AREA_WRITELOCK_WOPASSWORD; each one has its
            // own params field.
            accessOperationParams.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_FUJITSU_AREA_WRITELOCK;

            //Write Area parameters
            accessOperationParams.m_AreaWriteLockParams = areaWriteLockAccessParams;
            // do the blocking call

            RFIDResults error = m_rfidApi4Abstract.C1G2AccessOperation(
                                                    m_hReaderHandle,
                                                    tagID,
                                                    ref accessOperationParams,
                                                    null, //access filter
                                                    antennaInfo,
                                                    null, //tag operation params
                                                    ref tagData,
                                                    IntPtr.Zero,
                                                    m_IsUTCClockSupported,
                                                    IntPtr.Zero);

            // The method returns nothing; a failure can only be seen as an exception.
            if (error != RFIDResults.RFID_API_SUCCESS)
            {
                // Failures are raised under the AreaWriteLockWait name.
                ProcessErrorCode.ThrowException(
                    m_hReaderHandle,
                    "AreaWriteLockWait", // Caller
                    error,
                    true,
                    m_rfidApi4Abstract);
            }
        }

        /// <summary>
        /// Asynchronously performs the Area Write Lock operation for the specified Gen2 Tag.
        /// <para>
        /// AreaWriteLock - Performs the AreaWriteLock operation. This command is shared authority to Change Area Group
        /// Lock.  It can also Change Area Group Lock one by one or collectively.
        /// The Reader can have only one AreaWriteLock operation request queued. The method returns immidiately and the 
        /// results can be obtained by the client asynchronously thru the AccessCompletedEvent.
        /// </para>
        /// <para>Before making this call the client must associate a handler to the RFID_ACCESS_COMPLETE_EVENT thru RegisterForEvents } 
        /// to receive the results through the handler.</para>
        /// </summary>
        /// <param name="areaWriteLockAccessParams">Fujitsu AreaWriteLock Access Operation details (Read description above)</param>
        /// <param name="accessFilter">
        /// <see cref="AccessFilter"/> if not null, the operation will be performed on any Gen 2 Tag that matches the specified 
        /// AccessFilter attributes. Note that there is no TagID in this case.
        /// </param>
        /// <param name="antennaInfo">Antenna configuration for this operation. See <see cref="AntennaInfo"/> enum for more details</param>
        public void AreaWriteLockEvent(AreaWriteLockAccessParams areaWriteLockAccessParams, AccessFilter accessFilter, AntennaInfo antennaInfo)
        {
            //tag data
            TagData tagData = null;
            // Only the parameter object is checked before the background call.
            if (areaWriteLockAccessParams == null)
            {
                // The message names the Event method.
                throw new InvalidUsageException("AreaWriteLockEvent - areaWriteLockAccessParams", Resources.GetString("ERROR_PARAMETER_NULL"));
            }

            //set the accessoperationparameters object
            CAPIAccess.AccessOperationParams accessOperationParams = new CAPIAccess.AccessOperationParams();

            // Same code as the blocking form; the filter and the empty tag ID below make it act on
            // matching tags.
            accessOperationParams.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_FUJITSU_AREA_WRITELOCK;

            //Set Write area parameters
            accessOperationParams.m_AreaWriteLockParams = areaWriteLockAccessParams;

            // No tag data structure is passed, so nothing comes back through this call.
            RFIDResults error = m_rfidApi4Abstract.C1G2AccessOperation(
                                                      m_hReaderHandle,
                                                      string.Empty,
                                                      ref accessOperationParams,
                                                      accessFilter,
                                                      antennaInfo,
                                                      null, //tag operation params
                                                      ref tagData,
                                                      IntPtr.Zero,
                                                      m_IsUTCClockSupported,
                                                      IntPtr.Zero);

            // Only a failure to start the request is thrown here.
            if (error != RFIDResults.RFID_API_SUCCESS)
            {
                // Errors are raised under the AreaWriteLockEvent name.
                ProcessErrorCode.ThrowException(
                    m_hReaderHandle,
                    "AreaWriteLockEvent", // Caller
                    error,
                    true,
                    m_rfidApi4Abstract);
            }
        }
        #endregion

        #region AreaWriteLockWOPassword
        /// <summary>
        /// Synchronously performs the Area WriteLock operation for the specified Gen2 Tag.
        /// <para>
        /// AreaWriteLockWOPassword - Performs the Write Lock Without Password operation. 
        /// The Reader can have only one AreaWriteLockWOPassword operation request queued. Client has to wait for the Synchronous  (Wait) 
        /// call to return or for the Asynchronous (Event) call to return the result thru RFID_ACCESS_COMPLETED_EVENT.
        /// </para>
        /// On failure an exception is thrown.
        /// </summary>
        /// <param name="tagID">TagID of the tag on which the Area writelock operation is to be performed</param>
        /// <param name="areaWriteLockWOPasswordAccessParams">Fujitsu AreaWriteLockWOPassword Access Operation details (Read description above)</param>
        /// <param name="antennaInfo">Antenna configuration for this operation. See <see cref="AntennaInfo"/> enum for more details</param>
        /// <remarks>TagID is expected to be a Hex String.</remarks>
        public void AreaWriteLockWOPasswordWait(string tagID, AreaWriteLockWOPasswordAccessParams areaWriteLockWOPasswordAccessParams,
                                            AntennaInfo antennaInfo)
        {
            // Same tag ID checks and order as the other blocking calls.
            if (tagID == null)
            {
                // A null tag ID is stopped before its Length is read.
                throw new InvalidUsageException("AreaWriteLockWOPasswordWait - tagID", Resources.GetString("ERROR_PARAMETER_NULL"));
            }
            else if (tagID.Length == 0)
            {
                throw new InvalidUsageException("AreaWriteLockWOPasswordWait - tagID is empty", Resources.GetString("ERROR_PARAMETER_EMPTY"));
            }
            else if (tagID.Length % 2 != 0)
            {
                // A tag ID with an odd number of hex characters is rejected.
                throw new InvalidUsageException("AreaWriteLockWOPasswordWait - tagID is Invalid", Resources.GetString("ERROR_PARAMETER_LENGTH_INVALID"));
            }
            else if (areaWriteLockWOPasswordAccessParams == null)
            {
                // The parameter object is required; it carries only an offset and an action value,
                // with no password.
                throw new InvalidUsageException("AreaWriteLockWOPasswordWait - areaWriteLockWOPasswordAccessParams",
                    Resources.GetString("ERROR_PARAMETER_NULL"));
            }
            //tag data
            TagData tagData = null;

            //set the accessoperationparameters object
            CAPIAccess.AccessOperationParams accessOperationParams = new CAPIAccess.AccessOperationParams();

            // The WOPASSWORD code has to be paired with m_AreaWriteLockWOPasswordParams, not with
            // the AreaWriteLock params.
            accessOperationParams.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_FUJITSU_AREA_WRITELOCK_WOPASSWORD;

            //set the parameters
            accessOperationParams.m_AreaWriteLockWOPasswordParams = areaWriteLockWOPasswordAccessParams;
            // do the blocking call

            RFIDResults error = m_rfidApi4Abstract.C1G2AccessOperation(
                                                    m_hReaderHandle,
                                                    tagID,
                                                    ref accessOperationParams,
                                                    null, //access filter
                                                    antennaInfo,
                                                    null, //tag operation params
                                                    ref tagData,
                                                    IntPtr.Zero,
                                                    m_IsUTCClockSupported,
                                                    IntPtr.Zero);

            // The method returns nothing; failure is signalled only by the exception.
            if (error != RFIDResults.RFID_API_SUCCESS)
            {
                // Failures are raised under the AreaWriteLockWOPasswordWait name.
                ProcessErrorCode.ThrowException(
                    m_hReaderHandle,
                    "AreaWriteLockWOPasswordWait", // Caller
                    error,
                    true,
                    m_rfidApi4Abstract);
            }
        }

        /// <summary>
        /// Asynchronously initiates the AreaWriteLockWOPassword operation for the specified Gen2 Tag.
        /// <para>
        /// AreaWriteLockWOPassword - Performs the AreaWriteLockWOPassword operation. 
        /// The Reader can have only one AreaWriteLockWOPassword operation request queued. The method returns immidiately and the 
        /// results can be obtained by the client asynchronously thru the AccessCompletedEvent.
        /// </para>
        /// <para>Before making this call the client must associate a handler to the RFID_ACCESS_COMPLETE_EVENT thru RegisterForEvents } 
        /// to receive the results through the handler.</para>
        /// </summary>
        /// <param name="areaWriteLockWOPasswordAccessParams">Fujitsu AreaWriteLockWOPassword Access Operation details (Read description above)</param>
        /// <param name="accessFilter">
        /// <see cref="AccessFilter"/> if not null, the operation will be performed on any Gen 2 Tag that matches the specified 
        /// AccessFilter attributes. Note that there is no TagID in this case.
        /// </param>
        /// <param name="antennaInfo">Antenna configuration for this operation. See <see cref="AntennaInfo"/> enum for more details</param>
        public void AreaWriteLockWOPasswordEvent(AreaWriteLockWOPasswordAccessParams areaWriteLockWOPasswordAccessParams,
                                        AccessFilter accessFilter,
                                        AntennaInfo antennaInfo)
        {
            //tag data
            TagData tagData = null;
            // Only the parameter object is checked before the background call.
            if (areaWriteLockWOPasswordAccessParams == null)
            {
                // The message names the Event method.
                throw new InvalidUsageException("AreaWriteLockWOPasswordEvent - areaWriteLockWOPasswordAccessParams", Resources.GetString("ERROR_PARAMETER_NULL"));
            }

            //set the accessoperationparameters object
            CAPIAccess.AccessOperationParams accessOperationParams = new CAPIAccess.AccessOperationParams();
            // Same code as the blocking form; the target tags are chosen by the filter.
            accessOperationParams.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_FUJITSU_AREA_WRITELOCK_WOPASSWORD;

            //set the parameters
            accessOperationParams.m_AreaWriteLockWOPasswordParams = areaWriteLockWOPasswordAccessParams;

            // An empty tag ID with the filter, and no result structure; the outcome comes through
            // the event.
            RFIDResults error = m_rfidApi4Abstract.C1G2AccessOperation(
                                                      m_hReaderHandle,
                                                      string.Empty,
                                                      ref accessOperationParams,
                                                      accessFilter,
                                                      antennaInfo,
                                                      null, //tag operation params
                                                      ref tagData,
                                                       IntPtr.Zero,
                                                      m_IsUTCClockSupported,
                                                      IntPtr.Zero);

            // Success only means the request was started.
            if (error != RFIDResults.RFID_API_SUCCESS)
            {
                // Errors are raised under the AreaWriteLockWOPasswordEvent name.
                ProcessErrorCode.ThrowException(
                    m_hReaderHandle,
                    "AreaWriteLockWOPasswordEvent", // Caller
                    error,
                    true,
                    m_rfidApi4Abstract);
            }
        }

        #endregion

        #region ChangeBlockOrAreaGroupPassword
        /// <summary>
        /// Synchronously performs the Change Block Group or Area Group password operation for the specified Gen2 Tag.
        /// <para>
        /// ChangeBlockOrAreaGroupPassword - Performs the ChangeBlockOrAreaGroupPassword 
        /// </para>
        /// <para>
        /// The Reader can have only one ChangeBlockOrAreaGroupPassword operation request queued. Client has to wait for the Synchronous  (Wait) 
        /// call to return or for the Asynchronous (Event) call to return the result thru RFID_ACCESS_COMPLETED_EVENT.
        /// </para>
        /// <para>
        /// On failure an exception is thrown.
        /// </para>
        /// </summary>
        /// <param name="tagID">TagID of the tag on which the Change Block Group or Area Group password operation is to be performed</param>
        /// <param name="changeBlockOrAreaGroupPasswordAccessParams">Fujitsu ChangeBlockOrAreaGroupPassword Access Operation details (Read description above)</param>
        /// <param name="antennaInfo">Antenna configuration for this operation. See <see cref="AntennaInfo"/> enum for more details</param>
        /// <remarks>TagID is expected to be a Hex String.</remarks>
        public void ChangeBlockOrAreaGroupPasswordWait(string tagID, ChangeBlockOrAreaGroupPasswordAccessParams changeBlockOrAreaGroupPasswordAccessParams,
                                     AntennaInfo antennaInfo)
        {
            // Same tag ID checks and order as the other blocking calls.
            if (tagID == null)
            {
                // A null tag ID is stopped before its Length is read.
                throw new InvalidUsageException("ChangeBlockOrAreaGroupPasswordWait - tagID", Resources.GetString("ERROR_PARAMETER_NULL"));
            }
            else if (tagID.Length == 0)
            {
                throw new InvalidUsageException("ChangeBlockOrAreaGroupPasswordWait - tagID is empty", Resources.GetString("ERROR_PARAMETER_EMPTY"));
            }
            else if (tagID.Length % 2 != 0)
            {
                // A tag ID with an odd number of hex characters is rejected.
                throw new InvalidUsageException("ChangeBlockOrAreaGroupPasswordWait - tagID is Invalid", Resources.GetString("ERROR_PARAMETER_LENGTH_INVALID"));
            }
            else if (changeBlockOrAreaGroupPasswordAccessParams == null)
            {
                // The parameter object is required; the two password values in it are not checked
                // here.
                throw new InvalidUsageException("ChangeBlockOrAreaGroupPasswordWait - changeBlockOrAreaGroupPasswordAccessParams",
                    Resources.GetString("ERROR_PARAMETER_NULL"));
            }
            //tag data
            TagData tagData = null;

            //set the accessoperationparameters object
            CAPIAccess.AccessOperationParams accessOperationParams = new CAPIAccess.AccessOperationParams();

            // This code is paired with m_ChangeBlockOrAreaGroupPasswordParams, set next.
            accessOperationParams.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_FUJITSU_CHANGE_BLOCK_OR_AREA_GROUPPASSWORD;

            //set the parameters
            accessOperationParams.m_ChangeBlockOrAreaGroupPasswordParams = changeBlockOrAreaGroupPasswordAccessParams;
            // do the blocking call

            RFIDResults error = m_rfidApi4Abstract.C1G2AccessOperation(
                                                    m_hReaderHandle,
                                                    tagID,
                                                    ref accessOperationParams,
                                                    null, //access filter
                                                    antennaInfo,
                                                    null, //tag operation params
                                                    ref tagData,
                                                    IntPtr.Zero,
                                                    m_IsUTCClockSupported,
                                                    IntPtr.Zero);

            // The method returns nothing; failure is signalled only by the exception.
            if (error != RFIDResults.RFID_API_SUCCESS)
            {
                // Failures are raised under the ChangeBlockOrAreaGroupPasswordWait name.
                ProcessErrorCode.ThrowException(
                    m_hReaderHandle,
                    "ChangeBlockOrAreaGroupPasswordWait", // Caller
                    error,
                    true,
                    m_rfidApi4Abstract);
            }
        }

        /// <summary>
        /// Asynchronously initiates the Change Block Pass Word or Area Group password operation for the specified Gen2 Tag.
        /// <para>
        ///  ChangeBlockOrAreaGroupPassword - Performs the ChangeBlockOrAreaGroupPassword .
        /// The Reader can have only one ChangeBlockOrAreaGroupPassword operation request queued. The method returns immidiately and the 
        /// results can be obtained by the client asynchronously thru the AccessCompletedEvent.
        /// </para>
        /// <para>Before making this call the client must associate a handler to the RFID_ACCESS_COMPLETE_EVENT thru RegisterForEvents } 
        /// to receive the results through the handler.</para>
        /// </summary>
        /// <param name="changeBlockOrAreaGroupPasswordAccessParams">Fujitsu ChangeBlockOrAreaGroupPassword Access Operation details (Read description above)</param>
        /// <param name="accessFilter">
        /// <see cref="AccessFilter"/> if not null, the operation will be performed on any Gen 2 Tag that matches the specified 
        /// AccessFilter attributes. Note that there is no TagID in this case.
        /// </param>
        /// <param name="antennaInfo">Antenna configuration for this operation. See <see cref="AntennaInfo"/> enum for more details</param>
        public void ChangeBlockOrAreaGroupPasswordEvent(ChangeBlockOrAreaGroupPasswordAccessParams changeBlockOrAreaGroupPasswordAccessParams,
                                            AccessFilter accessFilter,
                                            AntennaInfo antennaInfo)
        {
            //tag data
            TagData tagData = null;
            // Only the parameter object is checked before the background call.
            if (changeBlockOrAreaGroupPasswordAccessParams == null)
            {
                // The message names the Event method.
                throw new InvalidUsageException("ChangeBlockOrAreaGroupPasswordEvent - ChangeBlockOrAreaGroupPasswordAccessParams", 
                    Resources.GetString("ERROR_PARAMETER_NULL"));
            }

            //set the accessoperationparameters object
            CAPIAccess.AccessOperationParams accessOperationParams = new CAPIAccess.AccessOperationParams();

            // Same code as the blocking form; the tags are chosen by the filter below.
            accessOperationParams.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_FUJITSU_CHANGE_BLOCK_OR_AREA_GROUPPASSWORD;

            //set the parameters
            accessOperationParams.m_ChangeBlockOrAreaGroupPasswordParams = changeBlockOrAreaGroupPasswordAccessParams;

            // An empty tag ID with the filter; the outcome arrives through the access-completed
            // event.
            RFIDResults error = m_rfidApi4Abstract.C1G2AccessOperation(
                                                      m_hReaderHandle,
                                                      string.Empty,
                                                      ref accessOperationParams,
                                                      accessFilter,
                                                      antennaInfo,
                                                      null, //tag operation params
                                                      ref tagData,
                                                       IntPtr.Zero,
                                                      m_IsUTCClockSupported,
                                                      IntPtr.Zero);

            // Success only means the request was started.
            if (error != RFIDResults.RFID_API_SUCCESS)
            {
                // Errors are raised under the ChangeBlockOrAreaGroupPasswordEvent name.
                ProcessErrorCode.ThrowException(
                    m_hReaderHandle,
                    "ChangeBlockOrAreaGroupPasswordEvent", // Caller
                    error,
                    true,
                    m_rfidApi4Abstract);
            }
        }

        #endregion

    }/*end of class Fujitsu*/
}/*end of namespace rfid.api*/
