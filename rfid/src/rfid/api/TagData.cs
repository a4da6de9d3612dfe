using System;

namespace rfid.api
{
	/// <summary>
	/// Snapshot of one tag report; fields are internal so only the library fills them, and callers
	/// read them through getters.
	/// </summary>
	public class TagData
	{
		internal string m_sTagID;			//PUBLIC_GROUPS:Privates
		internal uint m_nTagIDAllocated;	//PUBLIC_GROUPS:Privates
		
		//CONTENT_FLAGS & PC_BITS Field inside Low Level Data
		internal ushort m_PC;				//PUBLIC_GROUPS:Privates

		/// <summary>
		/// Holds both extended protocol-control words in one value: the low 16 bits are the first
		/// word, the high 16 bits the second.
		/// </summary>
		internal uint m_XPC;				//PUBLIC_GROUPS:Privates

		internal ushort m_CRC;				//PUBLIC_GROUPS:Privates

		internal ushort m_AntennaID;		//PUBLIC_GROUPS:Privates

		internal sbyte m_PeakRSSI;			//PUBLIC_GROUPS:Privates

		internal ushort m_ChannelIndex;		//PUBLIC_GROUPS:Privates
				
		internal ushort m_TagSeenCount;		//PUBLIC_GROUPS:Privates
				
		internal ACCESS_OPERATION_CODE m_eOpCode;			//PUBLIC_GROUPS:Privates
		internal ACCESS_OPERATION_STATUS m_eOpStatus;		//PUBLIC_GROUPS:Privates
		internal MEMORY_BANK m_eMemoryBank;					//PUBLIC_GROUPS:Privates
		internal string m_MemoryBankData;			//PUBLIC_GROUPS:Privates
		internal uint m_nMemoryBankDataOffset;		//PUBLIC_GROUPS:Privates
		internal uint m_nMemoryBankDataAllocated;	//PUBLIC_GROUPS:Privates

		internal TAG_EVENT m_tagEvent;							//PUBLIC_GROUPS:Privates
		internal DateTime m_tagEventTimeStamp;					//PUBLIC_GROUPS:Privates
		internal bool m_bContainsLocationInfo;					//PUBLIC_GROUPS:Privates
		/// <summary>
		/// Stays null unless the library sets it, so callers must check TagZoneInfo and
		/// AntennaPortInfo before use.
		/// </summary>
		internal TagZoneInfo m_TagZoneInfo = null;				//PUBLIC_GROUPS:Privates
		internal AntennaPortInfo m_AntennaPortInfo = null;		//PUBLIC_GROUPS:Privates


		internal short m_PhaseInfo;    //PUBLIC_GROUPS:Privates
		internal byte m_brandValid;   //PUBLIC_GROUPS:Privates

		//PUBLIC_GROUPS:Access Operation Status
		public AccessOperationResult AccessOperationResult = null;
		//PUBLIC_GROUPS:Location Info
		public LocationInfo LocationInfo = null;
		//PUBLIC_GROUPS:Seen Time
		public SeenTime SeenTime = null;
		/// <summary>
		/// Zero until an access or event operation records an error code here.
		/// </summary>
		public int AccessOptErrorCode = 0;//to record error code returned during Tag Access & Event Access.

		/// <summary>
		/// SeenTime and LocationInfo are always created, so they are never null on a new instance;
		/// AccessOperationResult is not created and starts null.
		/// </summary>
		public TagData()
		{
			SeenTime = new SeenTime();
			LocationInfo = new LocationInfo();
		}

		public bool ContainsLocationInfo => m_bContainsLocationInfo;

		public string TagID =>
		        //PUBLIC_OPERATION_NAME:TagID
		        //PUBLIC_GROUPS:Privates

		        m_sTagID;

		public uint TagIDAllocated =>
		        //PUBLIC_OPERATION_NAME:TagIDAllocated
		        //PUBLIC_GROUPS:Privates

		        m_nTagIDAllocated;

		public ushort PC =>
		        //PUBLIC_OPERATION_NAME:PC
		        //PUBLIC_GROUPS:Privates

		        m_PC;
		public byte BrandValid =>
		        //PUBLIC_OPERATION_NAME:BrandValid
		        //PUBLIC_GROUPS:Privates

		        m_brandValid;
		/// <summary>
		/// Low half of m_XPC, e.g. 0x12345678 gives 0x5678.
		/// </summary>
		public ushort XPC_W1 =>
		        //PUBLIC_OPERATION_NAME:XPC_W1
		        //PUBLIC_GROUPS:Privates

		        (ushort)(m_XPC & 0x0000FFFFu);

		/// <summary>
		/// High half of m_XPC, e.g. 0x12345678 gives 0x1234; the mask after the shift leaves the
		/// value unchanged but keeps the cast explicit.
		/// </summary>
		public ushort XPC_W2 =>
		        //PUBLIC_OPERATION_NAME:XPC_W2
		        //PUBLIC_GROUPS:Privates

		        (ushort)((m_XPC >> 16) & 0x0000FFFFu);

		public ushort CRC =>
		        //PUBLIC_OPERATION_NAME:CRC
		        //PUBLIC_GROUPS:Privates

		        m_CRC;

		public ushort AntennaID =>
		        //PUBLIC_OPERATION_NAME:AntennaID
		        //PUBLIC_GROUPS:Privates

		        m_AntennaID;

		/// <summary>
		/// Signed because signal strength readings can be negative.
		/// </summary>
		public sbyte PeakRSSI =>
		        //PUBLIC_OPERATION_NAME:PeakRSSI
		        //PUBLIC_GROUPS:Privates

		        m_PeakRSSI;

		public ushort ChannelIndex =>
		        //PUBLIC_OPERATION_NAME:ChannelIndex
		        //PUBLIC_GROUPS:Privates

		        m_ChannelIndex;

		public ushort TagSeenCount =>
		        //PUBLIC_OPERATION_NAME:TagSeenCount
		        //PUBLIC_GROUPS:Privates

		        m_TagSeenCount;

		public ACCESS_OPERATION_CODE OpCode =>
		        //PUBLIC_OPERATION_NAME:OpCode
		        //PUBLIC_GROUPS:Privates

		        m_eOpCode;

		public ACCESS_OPERATION_STATUS OpStatus =>
		        //PUBLIC_OPERATION_NAME:OpStatus
		        //PUBLIC_GROUPS:Privates

		        m_eOpStatus;

		public MEMORY_BANK MemoryBank =>
		        //PUBLIC_OPERATION_NAME:MemoryBank
		        //PUBLIC_GROUPS:Privates

		        m_eMemoryBank;

		public string MemoryBankData =>
		        //PUBLIC_OPERATION_NAME:MemoryBankData
		        //PUBLIC_GROUPS:Privates

		        m_MemoryBankData;

		public uint MemoryBankDataOffset =>
		        //PUBLIC_OPERATION_NAME:MemoryBankDataOffset
		        //PUBLIC_GROUPS:Privates

		        m_nMemoryBankDataOffset;

		public uint MemoryBankDataAllocated =>
		        //PUBLIC_OPERATION_NAME:MemoryBankDataAllocated
		        //PUBLIC_GROUPS:Privates

		        m_nMemoryBankDataAllocated;

		//PUBLIC_GROUPS:Tag Event Related Data	
		public TAG_EVENT TagEvent =>
			//PUBLIC_OPERATION_NAME:TagEvent
			//PUBLIC_GROUPS:Privates

			  m_tagEvent;

		//PUBLIC_GROUPS:Tag Event Related Data	
		public  DateTime TagEventTimeStamp =>
			//PUBLIC_OPERATION_NAME:TagEventTimeStamp
			//PUBLIC_GROUPS:Privates

			  m_tagEventTimeStamp;

		//PUBLIC_GROUPS:Tag Event Related Data	
		public  TagZoneInfo TagZoneInfo => m_TagZoneInfo;

		//PUBLIC_GROUPS:Tag Event Related Data	
		public  AntennaPortInfo AntennaPortInfo => m_AntennaPortInfo;

		public short PhaseInfo =>
					  m_PhaseInfo;



	}
}
