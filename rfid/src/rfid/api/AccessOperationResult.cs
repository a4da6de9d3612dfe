namespace rfid.api
{
	/// <summary>
	/// Only the result that matches the access operation just run is expected to be set; every
	/// other field stays null, so callers must check for null before use.
	/// </summary>
	public class AccessOperationResult
	{
		public FujitsuReadBlockLockResult FujitsuReadBlockLockResult = null;//PUBLIC_GROUPS:Access Operation Status
		public FujitsuBurstWriteResult FujitsuBurstWriteResult = null;//PUBLIC_GROUPS:Access Operation Status
		public FujitsuBurstEraseResult FujitsuBurstEraseResult = null;//PUBLIC_GROUPS:Access Operation Status

		//"Impinj QT Data used for Impinj SetQTControl access command. This is supported from version 2.3 release
		//PUBLIC_GROUPS:Access Operation Status
		public Impinj.QTData ImpinjQTData;

		//"NXP ChangeConfig result for the corsponding access. Supported from version 2.3 release
		//PUBLIC_GROUPS:Access Operation Status
		public NXP.ChangeConfigResult NXPChangeConfigResult = null;

		/// <summary>
		/// Internal constructor, so callers only see instances the library built; every result
		/// starts null.
		/// </summary>
		internal AccessOperationResult()
		{
			FujitsuReadBlockLockResult = null;
			FujitsuBurstWriteResult = null;
			FujitsuBurstEraseResult = null;
			ImpinjQTData = null;
			NXPChangeConfigResult = null;
		}
	}

	public class FujitsuReadBlockLockResult
	{
		internal ushort m_blockLockStatus;//PUBLIC_GROUPS:Access Operation Status

		internal FujitsuReadBlockLockResult()
		{
			m_blockLockStatus = 0;
		}
		//PUBLIC_OPERATION_NAME:BlockLockStatus
		//PUBLIC_GROUPS:FujitsuReadBlockLockResult
		public ushort BlockLockStatus => m_blockLockStatus;
	}

	public class FujitsuBurstWriteResult
	{
		/// <summary>
		/// Zero means every byte was written; the value is a byte, so it cannot go above 255.
		/// </summary>
		internal byte m_NumberOfBytesNotWritten;//PUBLIC_GROUPS:Access Operation Status

		internal FujitsuBurstWriteResult()
		{
			m_NumberOfBytesNotWritten = 0;
		}

		//PUBLIC_OPERATION_NAME:NumberOfBytesNotWritten
		//PUBLIC_GROUPS:FujitsuBurstWriteResult
		public byte NumberOfBytesNotWritten => m_NumberOfBytesNotWritten;
	}

	public class FujitsuBurstEraseResult
	{
		/// <summary>
		/// Zero means every byte was erased; the value is a byte, so it cannot go above 255.
		/// </summary>
		internal byte m_NumberOfBytesNotErased;//PUBLIC_GROUPS:Access Operation Status

		internal FujitsuBurstEraseResult()
		{
			m_NumberOfBytesNotErased = 0;
		}
		//PUBLIC_OPERATION_NAME:NumberOfBytesNotErased
		//PUBLIC_GROUPS:FujitsuBurstEraseResult
		public byte NumberOfBytesNotErased => m_NumberOfBytesNotErased;
	}

}
