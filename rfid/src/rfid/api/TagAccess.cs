/*
 * Runs Gen2 tag access operations (read, write, kill, lock, block write, block erase, block
 * permalock, recommission) by checking each method's arguments, filling a
 * CAPIAccess.AccessOperationParams with an operation code and its parameter object, and passing it
 * to m_rfidApi4Abstract with the reader handle. Any result other than RFID_API_SUCCESS goes to
 * ProcessErrorCode.ThrowException. The Wait methods name one tag by a non-empty, even-length ID
 * string; the Event methods pass string.Empty plus an AccessFilter. The nested Sequence class
 * keeps a managed list that follows a native access sequence, and the nested parameter classes
 * hold the settings for each operation. The reader handle, the API object and the tag data pointer
 * are fields read on every call, so they must be set before any operation runs.
 */
using System;
using System.Collections.Generic;
using System.Text;
namespace rfid.api
{
	public partial class TagAccess
	{
		/// <summary>
		/// Native reader handle passed as the first argument of every native call in this class;
		/// nothing in the constructor sets it, so it must be assigned before any operation is
		/// called.
		/// </summary>
		internal IntPtr m_hReaderHandle;
		/// <summary>
		/// Native buffer for tag results. Only ReadWait and BlockPermalockWait pass it to the
		/// native call; every other operation passes IntPtr.Zero instead. It is IntPtr.Zero until
		/// InitTagStorage runs.
		/// </summary>
		internal IntPtr m_pTagDataStruct;
		/// <summary>
		/// Passed to every C1G2AccessOperation call and copied into the helper objects. Because
		/// bool is a value type, a helper keeps the value it received and does not see later
		/// changes to this field unless it is assigned again.
		/// </summary>
		internal bool m_IsUTCClockSupported;
		public Sequence OperationSequence;
		public NXP NXP;
		public Fujitsu Fujitsu;
		public Impinj Impinj;
		/// <summary>
		/// Object that carries out every native access call and is passed on to ProcessErrorCode
		/// for error handling; each public operation uses it directly.
		/// </summary>
		internal RfidApi4Abstract m_rfidApi4Abstract;
		/// <summary>
		/// Builds the sequence helper and the vendor helpers once, so the public fields are never
		/// null after construction. The flag and m_rfidApi4Abstract are copied here with whatever
		/// values the fields hold at this moment.
		/// </summary>
		internal TagAccess()
		{
			m_pTagDataStruct = IntPtr.Zero;
			OperationSequence = new Sequence(this);
			OperationSequence.m_IsUTCClockSupported = m_IsUTCClockSupported ;
			NXP = new NXP(this,m_rfidApi4Abstract);
			NXP.m_IsUTCClockSupported = m_IsUTCClockSupported;
			Fujitsu = new Fujitsu();
			Fujitsu.m_IsUTCClockSupported = m_IsUTCClockSupported;
			Impinj = new Impinj();
			Impinj.m_IsUTCClockSupported = m_IsUTCClockSupported;
		}

		/// <summary>
		/// Calls Dispose when the garbage collector finalizes the object.
		/// </summary>
		~TagAccess()
		{
			Dispose();
		}
		internal void Init()
		{
		}

		/// <summary>
		/// Hands the same native tag data pointer to this object and to the three vendor helpers,
		/// so all of them read and write one shared buffer. The pointer is only read, even though
		/// it is passed by ref.
		/// </summary>
		internal void InitTagStorage(ref IntPtr pTagDataStruct)
		{
			m_pTagDataStruct = pTagDataStruct;
			NXP.m_pTagDataStruct = pTagDataStruct;
			Fujitsu.m_pTagDataStruct = pTagDataStruct;
			Impinj.m_pTagDataStruct = pTagDataStruct;
		}

		/// <summary>
		/// Reads one tag's memory and returns the result. The tagData object is created before the
		/// native call and passed by ref together with m_pTagDataStruct, so the native layer can
		/// fill it in.
		/// </summary>
		public TagData ReadWait(string tagID, ReadAccessParams readAccessParams, AntennaInfo antennaInfo)
		{
			TagData tagData = null; 
			if (tagID == null)
			{
				throw new InvalidUsageException("ReadWait - tagID", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			if (tagID.Length == 0)
			{
				throw new InvalidUsageException("ReadWait - tagID is empty", Resources.GetString("ERROR_PARAMETER_EMPTY"));
			}
			// The tag ID must have an even number of characters: "3008" (length 4) passes, while
			// "300" (length 3) is rejected before any native call is made.
			if (tagID.Length % 2 != 0)
			{
				throw new InvalidUsageException("ReadWait - tagID is Invalid", Resources.GetString("ERROR_PARAMETER_LENGTH_INVALID"));
			}			
			if (readAccessParams == null)
			{
			    throw new InvalidUsageException("ReadWait - readAccessParams", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			// Created only after every check has passed, so an invalid call never allocates a
			// result object.
			tagData = new TagData();
			CAPIAccess.AccessOperationParams accessOperationParms= new CAPIAccess.AccessOperationParams();
			accessOperationParms.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_READ;
			accessOperationParms.m_ReadAccessParams = readAccessParams ;
			RFIDResults lRetVal = m_rfidApi4Abstract.C1G2AccessOperation(m_hReaderHandle , tagID, ref accessOperationParms, null, antennaInfo, null, ref tagData, m_pTagDataStruct, m_IsUTCClockSupported, IntPtr.Zero);
			if (lRetVal != RFIDResults.RFID_API_SUCCESS)
			{
                ProcessErrorCode.ThrowException(m_hReaderHandle, "ReadWait", lRetVal, true, m_rfidApi4Abstract);
				// This line only has an effect if ThrowException returns without throwing; in that
				// case the caller receives null instead of a partly filled object.
				tagData = null;
			}
			return tagData;
		}

		/// <summary>
		/// Filter-based read: the tag ID is string.Empty and the AccessFilter chooses the tags.
		/// There is no result buffer (IntPtr.Zero) and tagData stays null, so no tag data comes
		/// back to the caller from this method.
		/// </summary>
		public void ReadEvent(ReadAccessParams readAccessParams, AccessFilter accessFilter, AntennaInfo antennaInfo)
		{
			TagData tagData = null; 
			if (readAccessParams == null)
			{
				throw new InvalidUsageException("ReadEvent - readAccessParams", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			CAPIAccess.AccessOperationParams accessOperationParms= new CAPIAccess.AccessOperationParams();
			accessOperationParms.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_READ;
			accessOperationParms.m_ReadAccessParams = readAccessParams;
			RFIDResults lRetVal = m_rfidApi4Abstract.C1G2AccessOperation(m_hReaderHandle, string.Empty, ref accessOperationParms, accessFilter, antennaInfo, null, ref tagData, IntPtr.Zero, m_IsUTCClockSupported, IntPtr.Zero);
			if (lRetVal != RFIDResults.RFID_API_SUCCESS)
			{
                ProcessErrorCode.ThrowException(m_hReaderHandle, "ReadEvent", lRetVal, true, m_rfidApi4Abstract);
			}
		}

		/// <summary>
		/// Writes data to one tag, chosen by its ID. The params object must have non-null WriteData
		/// and a non-zero WriteDataLength; no other field is checked here before the call.
		/// </summary>
		public void WriteWait(string tagID, WriteAccessParams writeAccessParams, AntennaInfo antennaInfo)
		{
			if (tagID == null)
			{
				throw new InvalidUsageException("WriteWait - tagID is null", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			if (tagID.Length == 0)
			{
				throw new InvalidUsageException("WriteWait - tagID is empty", Resources.GetString("ERROR_PARAMETER_EMPTY"));
			}
			if (tagID.Length % 2 != 0)
			{
				throw new InvalidUsageException("WriteWait - tagID is Invalid", Resources.GetString("ERROR_PARAMETER_LENGTH_INVALID"));
			}			
			if (writeAccessParams == null)
			{
				throw new InvalidUsageException("WriteWait - writeAccessParams is null", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			if (writeAccessParams.WriteData == null)
			{
				throw new InvalidUsageException("WriteWait - writeAccessParams.WriteData", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			// A zero length is rejected even when WriteData holds bytes, so callers must set
			// WriteDataLength explicitly.
			if (writeAccessParams.WriteDataLength == 0)
			{
				throw new InvalidUsageException("WriteWait - writeAccessParams.Length", Resources.GetString("ERROR_PARAM_ZERO_LENGTH"));
			}
			// The write returns no tag data, so a null tagData is passed by ref only to satisfy
			// the shared native call signature.
			TagData tagData;
			tagData = null;
			CAPIAccess.AccessOperationParams accessOperationParms= new CAPIAccess.AccessOperationParams();
			accessOperationParms.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_WRITE;
			accessOperationParms.m_WriteAccessParams = writeAccessParams ;
			RFIDResults lRetVal = m_rfidApi4Abstract.C1G2AccessOperation(m_hReaderHandle, tagID, ref accessOperationParms, null, antennaInfo, null, ref tagData, IntPtr.Zero, m_IsUTCClockSupported, IntPtr.Zero);
			if (lRetVal != RFIDResults.RFID_API_SUCCESS)
			{
                ProcessErrorCode.ThrowException(m_hReaderHandle, "WriteWait", lRetVal, true, m_rfidApi4Abstract);
			}
		}

		/// <summary>
		/// Writes the tag ID field through the specific-field native call. WRITE_FIELD_TAGID
		/// selects the field, which is why WriteSpecificFieldAccessParams has no memory bank or
		/// offset.
		/// </summary>
		public void WriteTagIDWait(string tagID, WriteSpecificFieldAccessParams writeSpecificFieldAccessParams, AntennaInfo antennaInfo)
		{
			if (tagID == null)
			{
				throw new InvalidUsageException("WriteTagIDWait - tagID is null", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			if (tagID.Length == 0)
			{
				throw new InvalidUsageException("WriteTagIDWait - tagID is empty", Resources.GetString("ERROR_PARAMETER_EMPTY"));
			}
			if (tagID.Length % 2 != 0)
			{
				throw new InvalidUsageException("WriteTagIDWait - tagID is Invalid", Resources.GetString("ERROR_PARAMETER_LENGTH_INVALID"));
			}			
			if (writeSpecificFieldAccessParams == null)
			{
				throw new InvalidUsageException("WriteTagIDWait - writeSpecificFieldAccessParams is null", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			if (writeSpecificFieldAccessParams.WriteData == null)
			{
				throw new InvalidUsageException("WriteTagIDWait - writeAccessParams.WriteData", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			if (writeSpecificFieldAccessParams.WriteDataLength == 0)
			{
				throw new InvalidUsageException("WriteTagIDWait - writeAccessParams.Length", Resources.GetString("ERROR_PARAM_ZERO_LENGTH"));
			}
			// The params object is passed by ref, so the native layer may replace the caller's
			// reference.
			RFIDResults lRetVal = m_rfidApi4Abstract.C1G2SpecificFieldWriteAccessOperation(m_hReaderHandle, tagID, ref writeSpecificFieldAccessParams, WRITE_FIELD_CODE.WRITE_FIELD_TAGID, antennaInfo, IntPtr.Zero);
			if (lRetVal != RFIDResults.RFID_API_SUCCESS)
			{
                ProcessErrorCode.ThrowException(m_hReaderHandle, "WriteTagIDWait", lRetVal, true, m_rfidApi4Abstract);
			}
		}

		/// <summary>
		/// Uses the same checks and native call as WriteTagIDWait; only the field code differs,
		/// here WRITE_FIELD_KILLPASSWORD.
		/// </summary>
		public void WriteKillPasswordWait(string tagID, WriteSpecificFieldAccessParams writeSpecificFieldAccessParams, AntennaInfo antennaInfo)
		{
			if (tagID == null)
			{
				throw new InvalidUsageException("WriteKillPasswordWait - tagID is null", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			if (tagID.Length == 0)
			{
				throw new InvalidUsageException("WriteKillPasswordWait - tagID is empty", Resources.GetString("ERROR_PARAMETER_EMPTY"));
			}
			if (tagID.Length % 2 != 0)
			{
				throw new InvalidUsageException("WriteKillPasswordWait - tagID is Invalid", Resources.GetString("ERROR_PARAMETER_LENGTH_INVALID"));
			}			
			if (writeSpecificFieldAccessParams == null)
			{
				throw new InvalidUsageException("WriteKillPasswordWait - writeSpecificFieldAccessParams is null", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			if (writeSpecificFieldAccessParams.WriteData == null)
			{
				throw new InvalidUsageException("WriteKillPasswordWait - writeAccessParams.WriteData", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			if (writeSpecificFieldAccessParams.WriteDataLength == 0)
			{
				throw new InvalidUsageException("WriteKillPasswordWait - writeAccessParams.Length", Resources.GetString("ERROR_PARAM_ZERO_LENGTH"));
			}
			RFIDResults lRetVal = m_rfidApi4Abstract.C1G2SpecificFieldWriteAccessOperation(m_hReaderHandle, tagID, ref writeSpecificFieldAccessParams, WRITE_FIELD_CODE.WRITE_FIELD_KILLPASSWORD, antennaInfo, IntPtr.Zero);
			if (lRetVal != RFIDResults.RFID_API_SUCCESS)
			{
                ProcessErrorCode.ThrowException(m_hReaderHandle, "WriteKillPasswordWait", lRetVal, true, m_rfidApi4Abstract);
			}
		}

		/// <summary>
		/// Uses the same checks and native call as WriteTagIDWait; only the field code differs,
		/// here WRITE_FIELD_ACCESSPASSWORD.
		/// </summary>
		public void WriteAccessPasswordWait(string tagID, WriteSpecificFieldAccessParams writeSpecificFieldAccessParams, AntennaInfo antennaInfo)
		{
			if (tagID == null)
			{
				throw new InvalidUsageException("WriteAccessPasswordWait - tagID is null", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			if (tagID.Length == 0)
			{
				throw new InvalidUsageException("WriteAccessPasswordWait - tagID is empty", Resources.GetString("ERROR_PARAMETER_EMPTY"));
			}
			if (tagID.Length % 2 != 0)
			{
				throw new InvalidUsageException("WriteAccessPasswordWait - tagID is Invalid", Resources.GetString("ERROR_PARAMETER_LENGTH_INVALID"));
			}			
			if (writeSpecificFieldAccessParams == null)
			{
				throw new InvalidUsageException("WriteAccessPasswordWait - writeSpecificFieldAccessParams is null", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			if (writeSpecificFieldAccessParams.WriteData == null)
			{
				throw new InvalidUsageException("WriteAccessPasswordWait - writeAccessParams.WriteData", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			if (writeSpecificFieldAccessParams.WriteDataLength == 0)
			{
				throw new InvalidUsageException("WriteAccessPassword - writeAccessParams.Length", Resources.GetString("ERROR_PARAM_ZERO_LENGTH"));
			}
			RFIDResults lRetVal = m_rfidApi4Abstract.C1G2SpecificFieldWriteAccessOperation(m_hReaderHandle, tagID, ref writeSpecificFieldAccessParams, WRITE_FIELD_CODE.WRITE_FIELD_ACCESSPASSWORD, antennaInfo, IntPtr.Zero);
			if (lRetVal != RFIDResults.RFID_API_SUCCESS)
			{
                ProcessErrorCode.ThrowException(m_hReaderHandle, "WriteAccessPasswordWait", lRetVal, true, m_rfidApi4Abstract);
			}
		}

		/// <summary>
		/// Filter-based version of WriteWait. It has the same WriteData and length checks but no
		/// tag ID checks, because string.Empty is sent and accessFilter chooses the tags. A null
		/// accessFilter is passed through unchanged.
		/// </summary>
		public void WriteEvent(WriteAccessParams writeAccessParams, AccessFilter accessFilter, AntennaInfo antennaInfo)
		{
			if (writeAccessParams == null)
			{
				throw new InvalidUsageException("WriteEvent - writeAccessParams", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			if (writeAccessParams.WriteData == null)
			{
				throw new InvalidUsageException("WriteEvent - writeAccessParams.WriteData", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			if (writeAccessParams.WriteDataLength == 0)
			{
				throw new InvalidUsageException("WriteEvent - writeAccessParams.Length", Resources.GetString("ERROR_PARAM_ZERO_LENGTH"));
			}
			TagData tagData;
			tagData = null;
			CAPIAccess.AccessOperationParams accessOperationParms= new CAPIAccess.AccessOperationParams();
			accessOperationParms.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_WRITE;
			accessOperationParms.m_WriteAccessParams = writeAccessParams ;
			RFIDResults lRetVal = m_rfidApi4Abstract.C1G2AccessOperation(m_hReaderHandle, string.Empty, ref accessOperationParms, accessFilter, antennaInfo, null, ref tagData, IntPtr.Zero, m_IsUTCClockSupported, IntPtr.Zero);
			if (lRetVal != RFIDResults.RFID_API_SUCCESS)
			{
                ProcessErrorCode.ThrowException(m_hReaderHandle, "WriteEvent", lRetVal, true, m_rfidApi4Abstract);
			}
		}

		/// <summary>
		/// Kills one tag chosen by its ID. Only the ID and the presence of killAccessParams are
		/// checked; the kill password inside it is passed through, including the default 0.
		/// </summary>
		public void KillWait(string tagID, KillAccessParams killAccessParams, AntennaInfo antennaInfo)
		{
			if (tagID == null)
			{
				throw new InvalidUsageException("KillWait - tagID", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			if (tagID.Length == 0)
			{
				throw new InvalidUsageException("KillWait - tagID is empty", Resources.GetString("ERROR_PARAMETER_EMPTY"));
			}
			if (tagID.Length % 2 != 0)
			{
				throw new InvalidUsageException("KillWait - tagID is Invalid", Resources.GetString("ERROR_PARAMETER_LENGTH_INVALID"));
			}			
			if (killAccessParams == null)
			{
				throw new InvalidUsageException("KillWait - killAccessParams", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			TagData tagData;
			tagData = null;
			CAPIAccess.AccessOperationParams accessOperationParms= new CAPIAccess.AccessOperationParams();
			accessOperationParms.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_KILL;
			accessOperationParms.m_KillAccessParams = killAccessParams;
			RFIDResults lRetVal = m_rfidApi4Abstract.C1G2AccessOperation(m_hReaderHandle, tagID, ref accessOperationParms, null, antennaInfo, null, ref tagData, IntPtr.Zero, m_IsUTCClockSupported, IntPtr.Zero);
			if (lRetVal != RFIDResults.RFID_API_SUCCESS)
			{
                ProcessErrorCode.ThrowException(m_hReaderHandle, "KillWait", lRetVal, true, m_rfidApi4Abstract);
			}
		}

		/// <summary>
		/// Filter-based kill. Only killAccessParams is null-checked; accessFilter and antennaInfo
		/// are passed through as given.
		/// </summary>
		public void KillEvent(KillAccessParams killAccessParams, AccessFilter accessFilter, AntennaInfo antennaInfo)
		{
			if (killAccessParams == null)
			{
				throw new InvalidUsageException("KillEvent - killAccessParams", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			TagData tagData;
			tagData = null;
			CAPIAccess.AccessOperationParams accessOperationParms= new CAPIAccess.AccessOperationParams();
			accessOperationParms.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_KILL;
			accessOperationParms.m_KillAccessParams = killAccessParams;
			RFIDResults lRetVal = m_rfidApi4Abstract.C1G2AccessOperation(m_hReaderHandle, string.Empty, ref accessOperationParms, accessFilter, antennaInfo, null, ref tagData, IntPtr.Zero, m_IsUTCClockSupported, IntPtr.Zero);
			if (lRetVal != RFIDResults.RFID_API_SUCCESS)
			{
                ProcessErrorCode.ThrowException(m_hReaderHandle, "KillEvent", lRetVal, true, m_rfidApi4Abstract);
			}
		}

		/// <summary>
		/// Locks memory on one tag using the LockPrivilege array inside lockAccessParams. The
		/// array's contents and length are not checked here.
		/// </summary>
		public void LockWait(string tagID, LockAccessParams lockAccessParams, AntennaInfo antennaInfo)
		{
			if (tagID == null)
			{
				throw new InvalidUsageException("LockWait - tagID", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			if (tagID.Length == 0)
			{
				throw new InvalidUsageException("LockWait - tagID is empty", Resources.GetString("ERROR_PARAMETER_EMPTY"));
			}
			if (tagID.Length % 2 != 0)
			{
				throw new InvalidUsageException("LockWait - tagID is Invalid", Resources.GetString("ERROR_PARAMETER_LENGTH_INVALID"));
			}			
			if (lockAccessParams == null)
			{
				throw new InvalidUsageException("LockWait - lockAccessParams", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			TagData tagData;
			tagData = null;
			CAPIAccess.AccessOperationParams accessOperationParms= new CAPIAccess.AccessOperationParams();
			accessOperationParms.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_LOCK;
			accessOperationParms.m_LockAccessParams = lockAccessParams;
			RFIDResults lRetVal = m_rfidApi4Abstract.C1G2AccessOperation(m_hReaderHandle, tagID, ref accessOperationParms, null, antennaInfo, null, ref tagData, IntPtr.Zero, m_IsUTCClockSupported, IntPtr.Zero);
			if (lRetVal != RFIDResults.RFID_API_SUCCESS)
			{
                ProcessErrorCode.ThrowException(m_hReaderHandle, "LockWait", lRetVal, true, m_rfidApi4Abstract);
			}
		}

		/// <summary>
		/// Filter-based lock, sent with string.Empty as the tag ID; only lockAccessParams is
		/// null-checked.
		/// </summary>
		public void LockEvent(LockAccessParams lockAccessParams, AccessFilter accessFilter, AntennaInfo antennaInfo)
		{
			if (lockAccessParams == null)
			{
				throw new InvalidUsageException("LockEvent - lockAccessParams", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			TagData tagData;
			tagData = null;
			CAPIAccess.AccessOperationParams accessOperationParms= new CAPIAccess.AccessOperationParams();
			accessOperationParms.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_LOCK;
			accessOperationParms.m_LockAccessParams = lockAccessParams;
			RFIDResults lRetVal = m_rfidApi4Abstract.C1G2AccessOperation(m_hReaderHandle , string.Empty, ref accessOperationParms, accessFilter, antennaInfo, null, ref tagData, IntPtr.Zero, m_IsUTCClockSupported, IntPtr.Zero);
			if (lRetVal != RFIDResults.RFID_API_SUCCESS)
			{
                ProcessErrorCode.ThrowException(m_hReaderHandle, "LockEvent", lRetVal, true, m_rfidApi4Abstract);
			}
		}

		/// <summary>
		/// Sends ACCESS_OPERATION_BLOCK_WRITE with a WriteAccessParams. Unlike WriteWait, it does
		/// not check WriteData or WriteDataLength, so a null buffer or a zero length reaches the
		/// native call.
		/// </summary>
		public void BlockWriteWait(string tagID, WriteAccessParams writeAccessParams, AntennaInfo antennaInfo)
		{
			if (tagID == null)
			{
				throw new InvalidUsageException("BlockWriteWait - tagID", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			if (tagID.Length == 0)
			{
				throw new InvalidUsageException("BlockWriteWait - tagID is empty", Resources.GetString("ERROR_PARAMETER_EMPTY"));
			}
			if (tagID.Length % 2 != 0)
			{
				throw new InvalidUsageException("BlockWriteWait - tagID is Invalid", Resources.GetString("ERROR_PARAMETER_LENGTH_INVALID"));
			}			
			if (writeAccessParams == null)
			{
				throw new InvalidUsageException("BlockWriteWait - writeAccessParams", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			TagData tagData;
			tagData = null;
			CAPIAccess.AccessOperationParams accessOperationParms= new CAPIAccess.AccessOperationParams();
			accessOperationParms.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_BLOCK_WRITE;
			accessOperationParms.m_WriteAccessParams = writeAccessParams;
			RFIDResults lRetVal = m_rfidApi4Abstract.C1G2AccessOperation(m_hReaderHandle , tagID, ref accessOperationParms, null, antennaInfo, null, ref tagData, IntPtr.Zero, m_IsUTCClockSupported, IntPtr.Zero);
			if (lRetVal != RFIDResults.RFID_API_SUCCESS)
			{
                ProcessErrorCode.ThrowException(m_hReaderHandle, "BlockWriteWait", lRetVal, true, m_rfidApi4Abstract);
			}
		}

		/// <summary>
		/// Filter-based block write; as in BlockWriteWait, only the params object itself is
		/// null-checked.
		/// </summary>
		public void BlockWriteEvent(WriteAccessParams writeAccessParams, AccessFilter accessFilter, AntennaInfo antennaInfo)
		{
			if (writeAccessParams == null)
			{
				throw new InvalidUsageException("BlockWriteEvent - writeAccessParams", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			TagData tagData;
			tagData = null;
			CAPIAccess.AccessOperationParams accessOperationParms= new CAPIAccess.AccessOperationParams();
			accessOperationParms.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_BLOCK_WRITE;
			accessOperationParms.m_WriteAccessParams = writeAccessParams;
			RFIDResults lRetVal = m_rfidApi4Abstract.C1G2AccessOperation(m_hReaderHandle, string.Empty, ref accessOperationParms, accessFilter, antennaInfo, null, ref tagData, IntPtr.Zero, m_IsUTCClockSupported, IntPtr.Zero);
			if (lRetVal != RFIDResults.RFID_API_SUCCESS)
			{
                ProcessErrorCode.ThrowException(m_hReaderHandle, "BlockWriteEvent", lRetVal, true, m_rfidApi4Abstract);
			}
		}

		/// <summary>
		/// Erases a byte range on one tag. BlockEraseAccessParams defaults to the user memory bank,
		/// so callers must set MemoryBank to erase any other bank.
		/// </summary>
		public void BlockEraseWait(string tagID, BlockEraseAccessParams blockEraseAccessParams, AntennaInfo antennaInfo)
		{
			if (tagID == null)
			{
				throw new InvalidUsageException("BlockEraseWait - tagID", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			if (tagID.Length == 0)
			{
				throw new InvalidUsageException("BlockEraseWait - tagID is empty", Resources.GetString("ERROR_PARAMETER_EMPTY"));
			}
			if (tagID.Length % 2 != 0)
			{
				throw new InvalidUsageException("BlockEraseWait - tagID is Invalid", Resources.GetString("ERROR_PARAMETER_LENGTH_INVALID"));
			}			
			if (blockEraseAccessParams == null)
			{
				throw new InvalidUsageException("BlockEraseWait - blockEraseAccessParams", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			TagData tagData;
			tagData = null;
			CAPIAccess.AccessOperationParams accessOperationParms= new CAPIAccess.AccessOperationParams();
			accessOperationParms.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_BLOCK_ERASE;
			accessOperationParms.m_BlockEraseAccessParams = blockEraseAccessParams;
			RFIDResults lRetVal = m_rfidApi4Abstract.C1G2AccessOperation(m_hReaderHandle , tagID, ref accessOperationParms, null, antennaInfo, null, ref tagData, IntPtr.Zero, m_IsUTCClockSupported , IntPtr.Zero);
			if (lRetVal != RFIDResults.RFID_API_SUCCESS)
			{
                ProcessErrorCode.ThrowException(m_hReaderHandle, "BlockEraseWait", lRetVal, true, m_rfidApi4Abstract);
			}
		}

		/// <summary>
		/// Filter-based block erase, sent with string.Empty as the tag ID and the caller's
		/// accessFilter.
		/// </summary>
		public void BlockEraseEvent(BlockEraseAccessParams blockEraseAccessParams, AccessFilter accessFilter, AntennaInfo antennaInfo)
		{
			if (blockEraseAccessParams == null)
			{
				throw new InvalidUsageException("BlockEraseEvent - blockEraseAccessParams", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			TagData tagData;
			tagData = null;
			CAPIAccess.AccessOperationParams accessOperationParms= new CAPIAccess.AccessOperationParams();
			accessOperationParms.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_BLOCK_ERASE;
			accessOperationParms.m_BlockEraseAccessParams = blockEraseAccessParams;
			RFIDResults lRetVal = m_rfidApi4Abstract.C1G2AccessOperation(m_hReaderHandle, string.Empty, ref accessOperationParms, accessFilter, antennaInfo, null, ref tagData, IntPtr.Zero, m_IsUTCClockSupported, IntPtr.Zero);
			if (lRetVal != RFIDResults.RFID_API_SUCCESS)
			{
                ProcessErrorCode.ThrowException(m_hReaderHandle, "BlockEraseEvent", lRetVal, true, m_rfidApi4Abstract);
			}
		}

		/// <summary>
		/// The only operation besides ReadWait that creates a TagData and passes m_pTagDataStruct,
		/// so this method returns data from the native call rather than just a status. On failure
		/// it follows the same null-return path as ReadWait.
		/// </summary>
		public TagData BlockPermalockWait(string tagID, BlockPermalockAccessParams blockPermalockAccessParams, AntennaInfo antennaInfo)
		{
			TagData tagData = null;
			if (tagID == null)
			{
				throw new InvalidUsageException("BlockPermalockWait - tagID", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			if (tagID.Length == 0)
			{
				throw new InvalidUsageException("BlockPermalockWait - tagID is empty", Resources.GetString("ERROR_PARAMETER_EMPTY"));
			}
			if (tagID.Length % 2 != 0)
			{
				throw new InvalidUsageException("BlockPermalockWait - tagID is Invalid", Resources.GetString("ERROR_PARAMETER_LENGTH_INVALID"));
			}			
			if (blockPermalockAccessParams == null)
			{
				throw new InvalidUsageException("BlockPermalockWait - blockPermalockAccessParams", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			tagData = new TagData();
			CAPIAccess.AccessOperationParams accessOperationParms= new CAPIAccess.AccessOperationParams();
			accessOperationParms.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_BLOCK_PERMALOCK;
			accessOperationParms.m_BlockPermalockAccessParams = blockPermalockAccessParams;
			RFIDResults lRetVal = m_rfidApi4Abstract.C1G2AccessOperation(m_hReaderHandle, tagID, ref accessOperationParms, null, antennaInfo, null, ref tagData, m_pTagDataStruct, m_IsUTCClockSupported, IntPtr.Zero);
			if (lRetVal != RFIDResults.RFID_API_SUCCESS)
			{
                ProcessErrorCode.ThrowException(m_hReaderHandle, "BlockPermalockWait", lRetVal, true, m_rfidApi4Abstract);
				tagData = null;
			}
			return tagData;
		}

		/// <summary>
		/// Filter-based permalock. Unlike BlockPermalockWait, it passes IntPtr.Zero and a null
		/// tagData, so nothing is returned to the caller.
		/// </summary>
		public void BlockPermalockEvent(BlockPermalockAccessParams blockPermalockAccessParams, AccessFilter accessFilter, AntennaInfo antennaInfo)
		{
			TagData tagData = null; 
			if (blockPermalockAccessParams == null)
			{
				throw new InvalidUsageException("BlockPermalockEvent - blockPermalockAccessParams", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			CAPIAccess.AccessOperationParams accessOperationParms= new CAPIAccess.AccessOperationParams();
			accessOperationParms.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_BLOCK_PERMALOCK;
			accessOperationParms.m_BlockPermalockAccessParams = blockPermalockAccessParams;
			RFIDResults lRetVal = m_rfidApi4Abstract.C1G2AccessOperation(m_hReaderHandle, string.Empty, ref accessOperationParms, accessFilter, antennaInfo, null, ref tagData, IntPtr.Zero, m_IsUTCClockSupported, IntPtr.Zero);
			if (lRetVal != RFIDResults.RFID_API_SUCCESS)
			{
                ProcessErrorCode.ThrowException(m_hReaderHandle, "BlockPermalockEvent", lRetVal, true, m_rfidApi4Abstract);
			}
		}

		/// <summary>
		/// Sends ACCESS_OPERATION_RECOMMISSION to one tag. The OpCode and KillPassword inside
		/// recommisionAccessParams are passed through without range checks.
		/// </summary>
		public void RecommisionWait(string tagID, RecommisionAccessParams recommisionAccessParams, AntennaInfo antennaInfo)
		{
			if (tagID == null)
			{
				throw new InvalidUsageException("RecommisionWait - tagID", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			if (tagID.Length == 0)
			{
				throw new InvalidUsageException("RecommisionWait - tagID is empty", Resources.GetString("ERROR_PARAMETER_EMPTY"));
			}
			if (tagID.Length % 2 != 0)
			{
				throw new InvalidUsageException("RecommisionWait - tagID is Invalid", Resources.GetString("ERROR_PARAMETER_LENGTH_INVALID"));
			}			
			if (recommisionAccessParams == null)
			{
				throw new InvalidUsageException("RecommisionWait - recommisionAccessParams", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			TagData tagData;
			tagData = null;
			CAPIAccess.AccessOperationParams accessOperationParms= new CAPIAccess.AccessOperationParams();
			accessOperationParms.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_RECOMMISSION;
			accessOperationParms.m_RecommisionAccessParams = recommisionAccessParams;
			RFIDResults lRetVal = m_rfidApi4Abstract.C1G2AccessOperation(m_hReaderHandle, tagID, ref accessOperationParms, null, antennaInfo, null, ref tagData, IntPtr.Zero, m_IsUTCClockSupported, IntPtr.Zero);
			if (lRetVal != RFIDResults.RFID_API_SUCCESS)
			{
                ProcessErrorCode.ThrowException(m_hReaderHandle, "RecommisionWait", lRetVal, true, m_rfidApi4Abstract);
			}
		}

		/// <summary>
		/// Filter-based recommission; only recommisionAccessParams is null-checked.
		/// </summary>
		public void RecommisionEvent(RecommisionAccessParams recommisionAccessParams, AccessFilter accessFilter, AntennaInfo antennaInfo)
		{
			if (recommisionAccessParams == null)
			{
				throw new InvalidUsageException("RecommisionEvent - recommisionAccessParams", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			TagData tagData;
			tagData = null;
			CAPIAccess.AccessOperationParams accessOperationParms= new CAPIAccess.AccessOperationParams();
			accessOperationParms.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_RECOMMISSION;
			accessOperationParms.m_RecommisionAccessParams = recommisionAccessParams;
			RFIDResults lRetVal = m_rfidApi4Abstract.C1G2AccessOperation(m_hReaderHandle, string.Empty, ref accessOperationParms, accessFilter, antennaInfo, null, ref tagData, IntPtr.Zero, m_IsUTCClockSupported, IntPtr.Zero);
			if (lRetVal != RFIDResults.RFID_API_SUCCESS)
			{
                ProcessErrorCode.ThrowException(m_hReaderHandle, "RecommisionEvent", lRetVal, true, m_rfidApi4Abstract);
			}
		}

		/// <summary>
		/// Both counters are passed by ref and are updated by the native call; a failing status
		/// raises through ProcessErrorCode in the same way as the access methods.
		/// </summary>
		public void GetLastAccessResult(ref uint successCount, ref uint failureCount)
		{
			RFIDResults retVal = m_rfidApi4Abstract.GetLastAccessResult(m_hReaderHandle, ref successCount, ref failureCount);
			if (retVal != RFIDResults.RFID_API_SUCCESS)
			{
                ProcessErrorCode.ThrowException(m_hReaderHandle, "GetLastAccessResult", retVal, true, m_rfidApi4Abstract);
			}

		}

		/// <summary>
		/// Keeps a managed ArrayList of Operation objects next to the native access sequence. Each
		/// mutating method calls the native layer first and changes the local list only after that
		/// call succeeds, so Length and the indexer match what the native side accepted.
		/// </summary>
		public class Sequence
		{
			/// <summary>
			/// Local copy of the added operations; Length and the indexer read only this list,
			/// never the native side.
			/// </summary>
			private System.Collections.ArrayList m_OperationSequence;
			/// <summary>
			/// Like m_rfidApi4Abstract below, the constructor does not set this, so both must be
			/// assigned before Init or any other method is called.
			/// </summary>
			internal IntPtr m_hReaderHandle;
			internal TagAccess m_TagAccess;
			internal bool m_IsUTCClockSupported;
			internal RfidApi4Abstract m_rfidApi4Abstract;
			internal Sequence (TagAccess tagAccess)
			{
				m_OperationSequence = new System.Collections.ArrayList();
				m_TagAccess = tagAccess;
			}
			internal void Init()
			{
				InitSequence();
			}

			/// <summary>
			/// Starts a native access sequence. RFID_ACCESS_SEQUENCE_IN_USE is treated as success,
			/// so calling Init again while a sequence already exists does not raise an error.
			/// </summary>
			private void InitSequence()
			{
				RFIDResults lRetVal = m_rfidApi4Abstract.InitializeAccessSequence(m_hReaderHandle );
				if (lRetVal != RFIDResults.RFID_API_SUCCESS && RFIDResults.RFID_ACCESS_SEQUENCE_IN_USE != lRetVal)
				{
                    ProcessErrorCode.ThrowException(m_hReaderHandle, "InitSequence", lRetVal, true, m_rfidApi4Abstract);
				}
			}

			/// <summary>
			/// Runs the operations already added to the native sequence. No operation code is set;
			/// isPerformingAccessSequence alone marks this call as a sequence run. Tag ID, filter,
			/// antenna and trigger are all empty or null.
			/// </summary>
			public void PerformSequence()
			{
				TagData tagData;
				tagData = null;
				CAPIAccess.AccessOperationParams accessOperationParms= new CAPIAccess.AccessOperationParams();
				accessOperationParms.isPerformingAccessSequence = true;
				RFIDResults lRetVal = m_rfidApi4Abstract.C1G2AccessOperation(m_hReaderHandle, string.Empty, ref accessOperationParms, null, null, null, ref tagData, IntPtr.Zero, m_IsUTCClockSupported, IntPtr.Zero);
				if (lRetVal != RFIDResults.RFID_API_SUCCESS)
				{
                    ProcessErrorCode.ThrowException(m_hReaderHandle, "PerformSequence", lRetVal, true, m_rfidApi4Abstract);
				}
			}

			/// <summary>
			/// Same as the parameterless overload, but forwards the filter, antenna and trigger
			/// settings to the native call. Any of them may be null and is passed through
			/// unchanged.
			/// </summary>
			public void PerformSequence(AccessFilter accessFilterInfo, TriggerInfo triggerInfo, AntennaInfo antennaInfo)
			{
				TagData tagData;
				tagData = null;
				CAPIAccess.AccessOperationParams accessOperationParms= new CAPIAccess.AccessOperationParams();
				accessOperationParms.isPerformingAccessSequence = true;
				RFIDResults lRetVal = m_rfidApi4Abstract.C1G2AccessOperation(m_hReaderHandle, string.Empty, ref accessOperationParms, accessFilterInfo, antennaInfo, triggerInfo, ref tagData, IntPtr.Zero, m_IsUTCClockSupported, IntPtr.Zero);
				if (lRetVal != RFIDResults.RFID_API_SUCCESS)
				{
                    ProcessErrorCode.ThrowException(m_hReaderHandle, "PerformSequence", lRetVal, true, m_rfidApi4Abstract);
				}
			}

			/// <summary>
			/// A failing stop status raises an exception; the local operation list is not changed
			/// either way.
			/// </summary>
			public void StopSequence()
			{
				RFIDResults lRetVal = m_rfidApi4Abstract.StopAccessSequence(m_hReaderHandle);
				if (lRetVal != RFIDResults.RFID_API_SUCCESS)
				{
                    ProcessErrorCode.ThrowException(m_hReaderHandle, "StopSequence", lRetVal, true, m_rfidApi4Abstract);
				}
			}

			/// <summary>
			/// Releases the native sequence. Like the other methods, it raises on any non-success
			/// status and leaves the local list as it is.
			/// </summary>
			private void DeInitSequence()
			{
				RFIDResults lRetVal = m_rfidApi4Abstract.DeinitializeAccessSequence(m_hReaderHandle);
				if (lRetVal != RFIDResults.RFID_API_SUCCESS)
				{
                    ProcessErrorCode.ThrowException(m_hReaderHandle, "DeInitSequence", lRetVal, true, m_rfidApi4Abstract);
				}
			}

			/// <summary>
			/// Counts only the operations whose native add succeeded, since Add appends to the
			/// local list after the native call.
			/// </summary>
			public int Length
			{
				get
				{
					return m_OperationSequence.Count;
				}
			}
			/// <summary>
			/// Accepts indexes 0 to Count-1. With three operations, index 2 returns the last one,
			/// and index 3 or -1 throws InvalidUsageException.
			/// </summary>
			public Operation this[int index]
			{
				get
				{
					if (0 <= index && index < m_OperationSequence.Count)
					{
						return (Operation)m_OperationSequence[index];
					}
					else
					{
						throw new InvalidUsageException("OperationSequence[] : ", Resources.GetString("ERROR_INDEXOUTOFRANGE"));
					}
				}
			}

			/// <summary>
			/// The operation is passed by ref to the native add, which can update it (for example
			/// its index) before it is stored. If the native call fails and ThrowException throws,
			/// the list stays unchanged.
			/// </summary>
			public void Add(Operation	operation)
			{
				RFIDResults lRetVal = m_rfidApi4Abstract.AddOperationToAccessSequence(m_hReaderHandle, ref operation);
				if (lRetVal != RFIDResults.RFID_API_SUCCESS)
				{
                    ProcessErrorCode.ThrowException(m_hReaderHandle, "Add", lRetVal, true, m_rfidApi4Abstract);
				}
				m_OperationSequence.Add(operation);
			}

			/// <summary>
			/// Deletes from the native sequence by the operation's stored m_nOperationIndex, then
			/// removes the same object reference from the local list. ArrayList.Remove does nothing
			/// if that object is not in the list.
			/// </summary>
			public void Delete(Operation operation)
			{
				RFIDResults lRetVal = m_rfidApi4Abstract.DeleteOperationFromAccessSequence(m_hReaderHandle, operation.m_nOperationIndex);
				if (lRetVal != RFIDResults.RFID_API_SUCCESS)
				{
                    ProcessErrorCode.ThrowException(m_hReaderHandle, "Delete", lRetVal, true, m_rfidApi4Abstract);
				}
				m_OperationSequence.Remove(operation);
			}

			/// <summary>
			/// Passes index 0 to the same native delete call that Delete uses, then clears the
			/// local list only after that call succeeds.
			/// </summary>
			public void DeleteAll()
			{
				RFIDResults lRetVal = m_rfidApi4Abstract.DeleteOperationFromAccessSequence(m_hReaderHandle, 0);
				if (lRetVal != RFIDResults.RFID_API_SUCCESS)
				{
                    ProcessErrorCode.ThrowException(m_hReaderHandle, "DeleteAll", lRetVal, true, m_rfidApi4Abstract);
				}
				m_OperationSequence.Clear();
			}

			/// <summary>
			/// Holds one parameter object for every supported operation type. AccessOperationCode
			/// records which operation this is; the other blocks stay at their defaults unless the
			/// caller fills them in.
			/// </summary>
			public class Operation
			{
				private ACCESS_OPERATION_CODE m_eAccessOperationCode;
				/// <summary>
				/// Internal so that Delete can read it directly; callers see it only through the
				/// read-only OperationIndex.
				/// </summary>
				internal uint m_nOperationIndex;
				public ReadAccessParams ReadAccessParams;
				public WriteAccessParams WriteAccessParams;
				public LockAccessParams LockAccessParams;
				public KillAccessParams KillAccessParams;
				public BlockEraseAccessParams BlockEraseAccessParams;
				public WriteAccessParams BlockWriteAccessParams;
				public BlockPermalockAccessParams BlockPermaLockAccessParams; 
				public NXP.SetEASParams SetEASParams;
				public NXP.ReadProtectParams ReadProtectParams;
				public NXP.ResetReadProtectParams ResetReadProtectParams;
				public NXP.ChangeConfigParams ChangeConfigParams;
				public Fujitsu.ChangeWordLockAccessParams ChangeWordLockParams;
				public Fujitsu.ChangeBlockLockAccessParams ChangeBlockLockParams;
				public Fujitsu.ReadBlockLockAccessParams ReadBlockLockParams;
				public Fujitsu.BurstWriteAccessParams BurstWriteParams;
				public Fujitsu.BurstEraseAccessParams BurstEraseParams;
				public Fujitsu.ChangeBlockOrAreaGroupPasswordAccessParams ChangeBlockOrAreaGroupPasswordParams;
				public Fujitsu.AreaReadLockAccessParams AreaReadLockParams;
				public Fujitsu.AreaWriteLockAccessParams AreaWriteLockParams;
				public Fujitsu.AreaWriteLockWOPasswordAccessParams AreaWriteLockWOPasswordParams;
				public Impinj.QTWriteAccessParams QTWriteParams;
				public Impinj.QTReadAccessParams QTReadParams;
				public RecommisionAccessParams RecommisionAccessParams;
				/// <summary>
				/// Creates every parameter block up front, so callers can set fields on whichever
				/// block matches AccessOperationCode without first creating it or checking for
				/// null.
				/// </summary>
				public Operation()
				{
					ReadAccessParams = new ReadAccessParams();
					WriteAccessParams = new WriteAccessParams();
					BlockWriteAccessParams = new WriteAccessParams();
					LockAccessParams = new LockAccessParams();
					KillAccessParams = new KillAccessParams();
					BlockEraseAccessParams = new BlockEraseAccessParams();
					SetEASParams = new NXP.SetEASParams();
					ReadProtectParams = new NXP.ReadProtectParams();
					ResetReadProtectParams = new NXP.ResetReadProtectParams();
					BlockPermaLockAccessParams = new BlockPermalockAccessParams();
					ChangeConfigParams = new NXP.ChangeConfigParams();
					ChangeWordLockParams = new Fujitsu.ChangeWordLockAccessParams();
					ChangeBlockLockParams = new Fujitsu.ChangeBlockLockAccessParams();
					ReadBlockLockParams = new Fujitsu.ReadBlockLockAccessParams();
					BurstWriteParams = new Fujitsu.BurstWriteAccessParams();
					BurstEraseParams = new Fujitsu.BurstEraseAccessParams();
					ChangeBlockOrAreaGroupPasswordParams = new Fujitsu.ChangeBlockOrAreaGroupPasswordAccessParams();
					AreaReadLockParams = new Fujitsu.AreaReadLockAccessParams();
					AreaWriteLockParams = new Fujitsu.AreaWriteLockAccessParams();
					AreaWriteLockWOPasswordParams = new Fujitsu.AreaWriteLockWOPasswordAccessParams();
					QTWriteParams = new Impinj.QTWriteAccessParams();
					QTReadParams = new Impinj.QTReadAccessParams();
					RecommisionAccessParams = new RecommisionAccessParams();

				}
				public ACCESS_OPERATION_CODE AccessOperationCode
				{
					get
					{
						return m_eAccessOperationCode;
					}
					set
					{
						m_eAccessOperationCode = value;
					}
				}

				/// <summary>
				/// Read-only for callers; its value comes from m_nOperationIndex, which Delete uses
				/// to name this operation to the native layer.
				/// </summary>
				public UInt32 OperationIndex
				{
					get
					{
						return m_nOperationIndex;
					}
				}
			}
		}

		/// <summary>
		/// Settings for a read: memory bank, byte offset, byte count and access password. The
		/// defaults are the EPC bank with offset, count and password all 0.
		/// </summary>
		public class ReadAccessParams
		{
			private MEMORY_BANK m_eMemoryBank;
			private UInt32 m_nByteOffset;
			private UInt32 m_nByteCount;
			private UInt32 m_nAccessPassword;

			public ReadAccessParams()
			{
				m_nByteOffset = 0;
				m_nAccessPassword = 0;
				m_nByteCount = 0;
				m_eMemoryBank = MEMORY_BANK.MEMORY_BANK_EPC;
			}

			public MEMORY_BANK MemoryBank
			{
				get
				{
					return m_eMemoryBank ;
				}
				set
				{
					m_eMemoryBank = value ;
				}
			}
			public UInt32 ByteOffset
			{
				get
				{
					return m_nByteOffset ;
				}
				set
				{
					m_nByteOffset = value;
				}
			}
			public UInt32 ByteCount
			{
				get
				{
					return m_nByteCount ;
				}
				set
				{
					m_nByteCount = value ;
				}
			}
			public UInt32 AccessPassword
			{
				get
				{
					return m_nAccessPassword ;
				}
				set
				{
					m_nAccessPassword = value ;
				}
			}
		}
		
		/// <summary>
		/// Settings shared by plain and block writes. WriteData and WriteDataLength are stored
		/// separately and never compared here, so the length passed to the native call is whatever
		/// the caller set.
		/// </summary>
		public class WriteAccessParams
		{
			private MEMORY_BANK m_eMemoryBank;
			private UInt32 m_nByteOffset;
			private UInt32 m_nWriteDataLength;
			private UInt32 m_nAccessPassword;
			private byte[] m_WriteData;
			public WriteAccessParams()
			{
				m_WriteData = null;
				m_nByteOffset = 0;
				m_nWriteDataLength = 0;
				m_nAccessPassword = 0;
				m_eMemoryBank = MEMORY_BANK.MEMORY_BANK_EPC;
			}

			public MEMORY_BANK MemoryBank
			{
				get
				{
					return m_eMemoryBank ;
				}
				set
				{
					m_eMemoryBank = value ;
				}
			}
			public UInt32 ByteOffset
			{
				get
				{
					return m_nByteOffset ;
				}
				set
				{
					m_nByteOffset = value;
				}
			}
			public UInt32 WriteDataLength
			{
				get
				{
					return m_nWriteDataLength ;
				}
				set
				{
					m_nWriteDataLength = value ;
				}
			}
			public UInt32 AccessPassword
			{
				get
				{
					return m_nAccessPassword ;
				}
				set
				{
					m_nAccessPassword = value ;
				}
			}
			public byte[] WriteData
			{
				get
				{
					return m_WriteData ;
				}
				set
				{
					m_WriteData = value ;
				}
			}
		}

		/// <summary>
		/// Settings for writing one named field; the field itself is chosen by the WRITE_FIELD_CODE
		/// in the calling method, so only the data, its length and the access password are stored
		/// here.
		/// </summary>
		public class WriteSpecificFieldAccessParams
		{
			private byte[] m_WriteData;
			private UInt32 m_nWriteDataLength;
			private UInt32 m_nAccessPassword;
			public WriteSpecificFieldAccessParams()
			{
				m_WriteData = null;
				m_nWriteDataLength = 0;
				m_nAccessPassword = 0;
			}

			public UInt32 WriteDataLength
			{
				get
				{
					return m_nWriteDataLength ;
				}
				set
				{
					m_nWriteDataLength = value ;
				}
			}
			public UInt32 AccessPassword
			{
				get
				{
					return m_nAccessPassword ;
				}
				set
				{
					m_nAccessPassword = value ;
				}
			}
			public byte[] WriteData
			{
				get
				{
					return m_WriteData ;
				}
				set
				{
					m_WriteData = value ;
				}
			}
		}

		/// <summary>
		/// Holds the access password and one LOCK_PRIVILEGE entry for each of NUM_LOCK_DATA_FIELDS
		/// (5) lockable areas.
		/// </summary>
		public class LockAccessParams
		{
			private UInt32 m_nAccessPassword;
			internal const int NUM_LOCK_DATA_FIELDS = 5;
			private LOCK_PRIVILEGE[] m_eLockPrivilege;
			/// <summary>
			/// The five properties from here on return fixed values 0 to 4, which cover exactly the
			/// five slots the constructor allocates, so p.LockPrivilege[p.EPCMemory] is slot 2 and
			/// p.LockPrivilege[p.UserMemory] is slot 4.
			/// </summary>
			public int  KillPasswordMemory
			{
				get
				{
					return 0;
				}
			}

			public int  AccessPasswordMemory
			{
				get
				{
					return 1;
				}
			}

			public int  EPCMemory
			{
				get
				{
					return 2;
				}
			}

			public int  TIDMemory
			{
				get
				{
					return 3;
				}
			}

			public int  UserMemory
			{
				get
				{
					return 4;
				}
			}

			/// <summary>
			/// The array is allocated at its full length, so every slot holds the enum's default
			/// value until the caller sets it.
			/// </summary>
			public LockAccessParams()
			{
				m_nAccessPassword = 0;
				m_eLockPrivilege = new LOCK_PRIVILEGE[NUM_LOCK_DATA_FIELDS];
			}

			public UInt32 AccessPassword
			{
				get
				{
					return m_nAccessPassword ;
				}
				set
				{
					m_nAccessPassword = value ;
				}
			}
			/// <summary>
			/// The setter stores any array as given, including a shorter one or null; the length is
			/// not checked against NUM_LOCK_DATA_FIELDS.
			/// </summary>
			public LOCK_PRIVILEGE[] LockPrivilege
			{
				get
				{
					return m_eLockPrivilege ;
				}
				set
				{
					m_eLockPrivilege = value ;
				}
			}
		}

		/// <summary>
		/// Holds only the kill password, which defaults to 0 and is passed to the native layer as
		/// is.
		/// </summary>
		public class KillAccessParams
		{
			private UInt32 m_nKillPassword;
			public KillAccessParams()
			{
				m_nKillPassword = 0 ;
			}
			public UInt32 KillPassword
			{
				get
				{
					return m_nKillPassword;
				}
				set
				{
					m_nKillPassword = value;
				}
			}
		}

		/// <summary>
		/// Settings for a block erase. The default bank is USER, unlike the EPC default of
		/// ReadAccessParams, WriteAccessParams and BlockPermalockAccessParams.
		/// </summary>
		public class BlockEraseAccessParams
		{
			private MEMORY_BANK m_eMemoryBank;
			private UInt32 m_nByteOffset;
			private UInt32 m_nByteCount;
			private UInt32 m_nAccessPassword;
			public BlockEraseAccessParams()
			{
				m_eMemoryBank = MEMORY_BANK.MEMORY_BANK_USER;
				m_nAccessPassword = 0;
				m_nByteCount = 0;
				m_nByteOffset = 0;
			}
			public MEMORY_BANK MemoryBank
			{
				get
				{
					return m_eMemoryBank;
				}
				set
				{
					m_eMemoryBank = value;
				}
			}

			public UInt32 ByteOffset
			{
				get
				{
					return m_nByteOffset;
				}
				set
				{
					m_nByteOffset = value;
				}
			}

			public UInt32 ByteCount
			{
				get
				{
					return m_nByteCount;
				}
				set
				{
					m_nByteCount = value;
				}
			}
			
			public UInt32 AccessPassword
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
		/// The OpCode defaults to RECOMMISSION_DISABLE_PASSWORD and the kill password to 0; callers
		/// change either one before passing the object to RecommisionWait or RecommisionEvent.
		/// </summary>
		public class RecommisionAccessParams
		{
			private UInt32 m_nKillPassword;
			private RECOMMISSION_OPERATION_CODE m_eOpCode;
			public UInt32 KillPassword
			{
				get
				{
					return m_nKillPassword ;
				}
				set
				{
					m_nKillPassword = value;
				}
			}

			public RECOMMISSION_OPERATION_CODE OpCode
			{
				get
				{
					return m_eOpCode ;
				}
				set
				{
					m_eOpCode = value;
				}
			}

			public RecommisionAccessParams()
			{
				m_eOpCode = RECOMMISSION_OPERATION_CODE.RECOMMISSION_DISABLE_PASSWORD;
				m_nKillPassword = 0;
			}
		}

		/// <summary>
		/// Settings for a block permalock: bank, byte range, password, read-lock flag and an
		/// optional mask with its own length.
		/// </summary>
		public class BlockPermalockAccessParams
		{
			private MEMORY_BANK m_eMemoryBank;
			private bool m_bReadLock;
			private UInt32 m_nByteOffset;
			private UInt32 m_nByteCount;
			private UInt32 m_nAccessPassword;
			private UInt32 m_nMaskLength;
			private byte[] m_pMask;
			public MEMORY_BANK MemoryBank
			{
				get
				{
					return m_eMemoryBank;
				}
				set
				{
					m_eMemoryBank = value;
				}
			}
			public bool ReadLock
			{
				get
				{
					return m_bReadLock;
				}
				set
				{
					m_bReadLock = value;
				}
			}
			public UInt32 ByteOffset
			{
				get
				{
					return m_nByteOffset;
				}
				set
				{
					m_nByteOffset = value;
				}
			}
			public UInt32 ByteCount
			{
				get
				{
					return m_nByteCount;
				}
				set
				{
					m_nByteCount = value;
				}
			}
			public UInt32 AccessPassword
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
			/// Stored apart from Mask and never checked against Mask.Length, so the caller must
			/// keep the two consistent.
			/// </summary>
			public UInt32 MaskLength
			{
				get
				{
					return m_nMaskLength;
				}
				set
				{
					m_nMaskLength = value;
				}
			}
			public byte[] Mask
			{
				get
				{
					return m_pMask;
				}
				set
				{
					m_pMask = value;
				}
			}
			/// <summary>
			/// The defaults are the EPC bank, ReadLock false, offset, count and password all 0, and
			/// no mask (null with length 0).
			/// </summary>
			public BlockPermalockAccessParams()
			{
				m_bReadLock = false;
				m_eMemoryBank = MEMORY_BANK.MEMORY_BANK_EPC;
				m_nByteCount = 0;
				m_nMaskLength = 0;
				m_nByteOffset = 0;
				m_pMask = null;
				m_nAccessPassword = 0;
			}
		}
	}
}
