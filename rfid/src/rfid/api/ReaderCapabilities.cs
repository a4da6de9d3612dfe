using System;

namespace rfid.api
{   
	/// <summary>
	/// Reader Module version information
	/// </summary>
	public class ReaderModuleVersion
	{
		internal string m_sModuleName;
		internal string m_sModuleVersion;

		/// <summary>
		/// Module name
		/// </summary>
		public string ModuleName
		{
			get {return m_sModuleName;}
		}

		/// <summary>
		/// Module version 
		/// </summary>
		public string ModuleVersion
		{
			get {return m_sModuleVersion;}
		}
	}

	/// <summary>
	/// Gets the reader capabilities.
	/// </summary>
	public class ReaderCapabilities
	{
		internal IntPtr m_hReaderHandle;
		internal string m_sFirwareVersion;
		internal string m_sModelName;
		internal int m_nNumAntennaSupported;
	    internal int m_nNumGPIPorts;
		internal int m_nNumGPOPorts;
		internal bool m_bIsUTCClockSupported;
		/// <summary>
		/// Stays null until filled by GetReaderCaps; the same holds for the duty cycle, module
		/// version, transmit power and fixed frequency arrays.
		/// </summary>
		internal Int32[] m_ReceiveSensitivityValues;
		internal UInt16[] m_DutyCycleValues;
		internal ReaderModuleVersion[] m_ReaderModuleVersions;
		internal RfidApi4Abstract m_rfidApi4Abstract;		
		internal bool m_bIsBlockEraseSupported;
		internal bool m_bIsBlockWriteSupported;
		internal bool m_bIsTagInventoryStateAwareSingulationSupported;
		internal bool m_bIsRecommisionSupported;
		internal bool m_bIsBlockPermalockSupported;
		internal bool m_bIsWriteUMISupported;
		internal bool m_bIsRadioPowerControlSupported;
        internal bool m_radioTransmitDelaySupported;
        internal bool m_bIsNXPCommandSupported;
		internal bool m_bIsFujitsuCommandSupported;
		internal bool m_bIsImpinjCommandSupported;
        internal bool m_SledBatteryStatusSupported;
		internal bool m_bIsTagLocationingSupported;
		internal bool m_bIsPeriodicTagReportsSupported;
		internal bool m_bIsTagPhaseReportingSupported;
		internal bool m_bIsZoneSuppported;
        internal bool m_bIsAntennaRFConfigSupported;
        internal bool m_bIsTagMovingStationarySupported;  
        internal int	m_nMaxNumOperationsInAccessSequence;
		internal int m_nMaxNumPreFilters;		
		internal int m_nCountryCode;
		internal CommunicationsStandardCode m_eCommunicationStandard;
		internal Int32[] m_TransmitPowerLevelValues;
		internal bool m_bIsHoppingEnabled;
		internal Int32[] m_FixedFreqValues;
		internal PerAntennaReceiveSensitivityRange PerAntennaReceiveSensitivityRange;
		internal bool m_bIsTagEventReportingSupported;
		internal bool m_bIsRSSIFilterSupported;

		/// <summary>
		/// Public fields rather than properties, so a caller can replace these references; the
		/// constructors only guarantee them non-null at creation.
		/// </summary>
		public RFModes RFModes;
		public FrequencyHopInfo FrequencyHopInfo;
		public ReaderIdentification	ReaderID;

		/// <summary>
		/// Every nested collection and the identity are created up front, so RFModes,
		/// FrequencyHopInfo and ReaderID are never null even if GetReaderCaps is never called or
		/// throws. The arrays are not created here and stay null until the native layer fills them.
		/// </summary>
		internal ReaderCapabilities(RfidApi4Abstract rfidApi4Abstract)
		{
			m_rfidApi4Abstract = rfidApi4Abstract;
			PerAntennaReceiveSensitivityRange = new PerAntennaReceiveSensitivityRange();
			RFModes = new RFModes();
			FrequencyHopInfo = new FrequencyHopInfo();
			ReaderID       = new ReaderIdentification();
			m_sFirwareVersion = string.Empty;
			m_sModelName = string.Empty;
		}
		/// <summary>
		/// This overload leaves m_rfidApi4Abstract null, so GetReaderCaps must not be called on an
		/// instance built this way.
		/// </summary>
		internal ReaderCapabilities()
		{
			PerAntennaReceiveSensitivityRange = new PerAntennaReceiveSensitivityRange();
			RFModes = new RFModes();
			FrequencyHopInfo = new FrequencyHopInfo();
			ReaderID       = new ReaderIdentification();
			m_sFirwareVersion = string.Empty;
			m_sModelName = string.Empty;
		}
		/// <summary>
		/// Holds nothing to release; the reader handle is only borrowed here and is not closed by
		/// this object.
		/// </summary>
		internal void Dispose()
		{
		}

		/// <summary>
		/// Fills this object in place through the native layer using m_hReaderHandle, so the handle
		/// must be set before the call. Any result other than RFID_API_SUCCESS is turned into an
		/// exception, so a caller never sees a half-successful return code; fields written before
		/// the failure are not reset.
		/// </summary>
		internal void GetReaderCaps()
		{
			// The abstraction receives this instance and writes the internal fields directly,
			// which is why the capability fields are internal rather than private.
			RFIDResults res = m_rfidApi4Abstract.GetReaderCaps(m_hReaderHandle, this);
			if(res != RFIDResults.RFID_API_SUCCESS)
			{
				// The "ReaderCapabilites" text is passed as the context label for the exception
				// and is kept as spelled here.
				ProcessErrorCode.ThrowException(m_hReaderHandle, "ReaderCapabilites", res, true, this.m_rfidApi4Abstract);
			}		
		}

		/// <summary>
		/// Firmware version supported by Reader.
		/// </summary>	
		public string FirwareVersion
		{
			get {return m_sFirwareVersion;}
		}

		/// <summary>
		/// Reader model name.
		/// </summary>	
		public string ModelName
		{
			get {return m_sModelName;}
		}

		/// <summary>
		/// Number of Antennas supported.
		/// </summary>
		public Int32 NumAntennaSupported
		{
			get {return m_nNumAntennaSupported;}
		}

		/// <summary>
		/// Number of GPI ports
		/// </summary>
		public int NumGPIPorts
		{
		    get { return m_nNumGPIPorts; }
		}

		/// <summary>
		/// Number of GPO ports
		/// </summary>
		public int NumGPOPorts
		{
			get { return m_nNumGPOPorts; }
		}

		/// <summary>
		/// Specifies whether Reader is capable of synchronizing its clock with the host
		/// </summary>
		public bool IsUTCClockSupported
		{
			get { return m_bIsUTCClockSupported; }
		}

		/// <summary>
		/// Receive Sensitivity values supported by Reader
		/// </summary>
		public Int32[] ReceiveSensitivityValues
		{
			// Returns the stored array itself, so changes made by a caller show up in this object;
			// the other array properties behave the same way.
			get { return m_ReceiveSensitivityValues; }
		}

		/// <summary>
		/// Returns reader module versions
		/// </summary>
		public ReaderModuleVersion[] Versions
		{
			// Null until capabilities have been read, so callers should check before enumerating.
			get { return m_ReaderModuleVersions; }
		}

		/// <summary>
		/// Readable DutyCycle values supported by Reader.
		/// </summary>
		public UInt16[] DutyCycleValues
		{
			get { return m_DutyCycleValues; }
		}

		/// <summary>
		/// Returns true if the Reader supports Block Erase.
		/// </summary>
		public bool IsBlockEraseSupported
		{
			get { return m_bIsBlockEraseSupported; }
		}

		/// <summary>
		/// Returns true if the Reader supports Block Write.
		/// </summary>
		public bool IsBlockWriteSupported
		{
			get { return m_bIsBlockWriteSupported; }
		}		

		/// <summary>
		/// Returns true if the Reader supports Recommission.
		/// </summary>
		public bool IsRecommissionSupported
		{
			get { return m_bIsRecommisionSupported; }
		}

		/// <summary>
		/// Returns true if the Reader supports Block Permalock.
		/// </summary>
		public bool IsBlockPermalockSupported
		{
			get { return m_bIsBlockPermalockSupported; }
		}

		/// <summary>
		/// Returns true if the Reader supports Write UMI.
		/// </summary>
		public bool IsWriteUMISupported
		{
			get { return m_bIsWriteUMISupported; }
		}

		/// <summary>
		/// Returns true if the Reader support this feature.
		/// </summary>
		public bool IsRadioPowerControlSupported
		{
			get { return m_bIsRadioPowerControlSupported; }
		}

        /// <summary>
        /// Returns true if the Reader support this feature.
        /// </summary>
        public bool IsRadioTransmitDelaySupported
        {
            get { return m_radioTransmitDelaySupported; }
        }

        /// <summary>
		/// Returns true if the Reader supports Tag Locationing.
		/// </summary>
		public bool IsTagLocationingSupported
		{
			get { return m_bIsTagLocationingSupported; }
		}

        /// <summary>
		/// Returns true if the Reader support these feature.
		/// </summary>
		public bool IsNXPCommandSupported
		{
			get { return m_bIsNXPCommandSupported; }
		}
		/// <summary>
		/// Returns true if the Reader support these feature.
		/// </summary>
		public bool IsFujitsuCommandSupported
		{
			get { return m_bIsFujitsuCommandSupported; }
		}
		/// <summary>
		/// Returns true if the Reader support these feature.
		/// </summary>
		public bool IsImpinjCommandSupported
		{
			get { return m_bIsImpinjCommandSupported; }
		}

        /// <summary>
        /// Returns true if the sled battery status is supported.
        /// </summary>
        public bool IsSledBatteryStatusSupported
        {
            get { return m_SledBatteryStatusSupported; }
        }

        /// <summary>
        /// Returns true if the Reader support Periodic tag report feature.
        /// </summary>
        public bool IsPeriodicTagReportsSupported
        {
            get { return m_bIsPeriodicTagReportsSupported; }
        }

		/// <summary>
		/// Returns true if the Reader support this feature
		/// </summary>
		public bool IsTagPhaseReportingSupported
		{
			get { return m_bIsTagPhaseReportingSupported; }
		}

        /// <summary>
        /// Returns true if the Reader support this feature
        /// </summary>
        public bool IsZoneSuppported
        {
            get { return m_bIsZoneSuppported; }
        }

        /// <summary>
        /// Returns true if the Reader support this feature
        /// </summary>
        public bool IsTagMovingStationarySupported
        {
            get { return m_bIsTagMovingStationarySupported; }
        }

        /// <summary>
        /// Returns true if the Reader support this feature
        /// </summary>
        public bool IsAntennaRFConfigSupported
        {
            get { return m_bIsAntennaRFConfigSupported; }
        }

        /// <summary>
		/// Returns true if Inventory State aware singulation is supported.
		/// </summary>
		public bool IsTagInventoryStateAwareSingulationSupported
		{
			get { return m_bIsTagInventoryStateAwareSingulationSupported; }
		}

		/// <summary>
		/// Maximum number of operations supported in a single Access Sequence.
		/// </summary>
		public Int32 MaxNumOperationsInAccessSequence
		{
			get { return m_nMaxNumOperationsInAccessSequence; }
		}

		/// <summary>
		/// Maximum number of PreFilters supported.
		/// </summary>
		public Int32 MaxNumPreFilters
		{
			get { return m_nMaxNumPreFilters; }
		}	

		/// <summary>
		/// Country code of the Reader.
		/// </summary>
		public int CountryCode
		{
			get { return m_nCountryCode; }
		}	

		/// <summary>
		/// Communication standard of the Reader
		/// </summary>
		public CommunicationsStandardCode CommunicationStandard
		{
			get { return m_eCommunicationStandard; }
		}

		/// <summary>
		/// Transmit Power Index supported.
		/// </summary>
		public Int32[] TransmitPowerLevelValues
		{
			// Null until capabilities have been read; the values come from the reader and no order
			// is enforced here.
			get { return m_TransmitPowerLevelValues; }
		}

		/// <summary>
		/// Whether Frequency hopping is supported for the reader.
		/// </summary>
		public bool IsHoppingEnabled
		{
			// Reports the m_bIsHoppingEnabled value as the reader gave it; when false,
			// FixedFreqValues is the table to use instead of the hop tables.
			get { return m_bIsHoppingEnabled; }
		}

		/// <summary>
		/// Fixed frequency values supported by the reader.
		/// </summary>
		public Int32[] FixedFreqValues
		{
			get { return m_FixedFreqValues; }
		}
		/// <summary>
		/// Returns true if the Reader support this feature
		/// </summary>
		public bool IsTagEventReportingSupported
		{
			get { return m_bIsTagEventReportingSupported; }
		}

		/// <summary>
		/// Returns true if the Reader support this feature
		/// </summary>
		public bool IsRssiFilterSupported
		{
			get { return m_bIsRSSIFilterSupported; }
		}

		
		/// <summary>
		///	Reader identification
		/// </summary>
		public class ReaderIdentification
		{
			internal string			m_sID;
			internal READER_ID_TYPE m_eType;

			/// <summary>
			/// The ID starts as an empty string rather than null, so callers can read it before
			/// capabilities are loaded; Type keeps the default enum value until then.
			/// </summary>
			internal ReaderIdentification()
			{
				m_sID = string.Empty;
			}

			/// <summary>
			/// Returns the ID of the reader
			/// </summary>
			public string ID 			{ get { return m_sID; } }

			/// <summary>
			/// Returns the reader ID type
			/// </summary>
			public READER_ID_TYPE Type	{ get { return m_eType; } }
		}
	}

	/// <summary>
	/// Has no members yet but is created in both constructors, so the field referring to it is
	/// never null.
	/// </summary>
	public class PerAntennaReceiveSensitivityRange
	{
		internal PerAntennaReceiveSensitivityRange()
		{

		}
	}

	/// <summary>
	/// Collection of RF mode tables supported by the reader. 
	/// </summary>
	public class RFModes
	{
		/// <summary>
		/// Untyped list; every item added must be an RFModeTable or the indexer's cast throws
		/// InvalidCastException.
		/// </summary>
		internal System.Collections.ArrayList m_RFModeTables;

		internal RFModes()
		{
			m_RFModeTables	= new System.Collections.ArrayList();
		}

		/// <summary>
		/// Number of RF Mode tables supported by the reader. 
		/// </summary>
		public int Length
		{
			// Zero until capabilities have been read, since the list starts empty.
			get { return m_RFModeTables.Count; }
		}

		/// <summary>
		/// Items in the collection. 
		/// </summary>
		/// <param name="index"> index into the list</param>
		public RFModeTable this[int index]
		{
			// An index outside 0 to Length - 1 throws ArgumentOutOfRangeException from the
			// underlying ArrayList.
			get { return (RFModeTable)m_RFModeTables[index]; }
		}
	}

	/// <summary>
	/// RFMode Table.
	/// </summary>
	public class RFModeTable
	{
		internal int protocolID;
		/// <summary>
		/// Untyped list; only RFModeTableEntry items may be added, or the indexer cast fails.
		/// </summary>
		internal System.Collections.ArrayList m_RFModeTableEntries;
		internal RFModeTable()
		{
			m_RFModeTableEntries	= new System.Collections.ArrayList();
		}

		/// <summary>
		/// Returns Protocol ID.
		/// </summary>
		public int ProtocolID
		{
			get{return protocolID;}
		}
		/// <summary>
		/// Get the number of RFModeTableEntries in this table.
		/// </summary>
		public int Length
		{
			get { return m_RFModeTableEntries.Count; }
		}
		/// <summary>
		/// Indexer
		/// </summary>
		/// <param name="index">index into the list</param>
		public RFModeTableEntry this[int index]
		{
			// Throws ArgumentOutOfRangeException for an index outside 0 to Length - 1.
			get { return (RFModeTableEntry)m_RFModeTableEntries[index]; }
		}
	}

	/// <summary>
	/// Each RFMode Table entry is defined using EPC Tag data format.
	/// </summary>
	public class RFModeTableEntry
	{
		internal UInt32 modeIdentifer;
		internal UInt32 bdrValue;
		internal MODULATION modulation;
		internal DIVIDE_RATIO divideRatio;			
		internal FORWARD_LINK_MODULATION forwardLinkModulationType;
		internal UInt32 pieValue ;
		internal UInt32 minTariValue ;
		internal UInt32 maxTariValue ;
		internal UInt32 stepTariValue ;
		internal SPECTRAL_MASK_INDICATOR spectralMaskIndicator;
		internal bool epcHAGTCConformance;

		/// <summary>
		/// Every field keeps its default of zero, the first enum value, or false until the native
		/// layer assigns it.
		/// </summary>
		internal RFModeTableEntry(){}	

		/// <summary>
		/// RFMode Identifier.
		/// </summary>
		public UInt32 ModeIdentifier
		{
			get { return modeIdentifer; }
		}
		
		/// <summary>
		/// Specifies the Backward Data Rate value.
		/// </summary>
		public UInt32 BdrValue
		{
			get { return bdrValue; }
		}
		
		/// <summary>
		/// Specifies the Modulation.
		/// </summary>
		public MODULATION Modulation
		{
			get { return modulation; }
		}

		/// <summary>
		/// Specifies the Divide ratio.
		/// </summary>
		public DIVIDE_RATIO DivideRatio
		{
			get { return divideRatio; }
		}
		
		/// <summary>
		/// Specifies the ForwardLink Modulation type.
		/// </summary>
		public FORWARD_LINK_MODULATION ForwardLinkModulationType
		{
			get { return forwardLinkModulationType; }
		}

		/// <summary>
		/// Specifies the Pie value.
		/// </summary>
		public UInt32 PieValue
		{
			get { return pieValue; }
		}

		/// <summary>
		/// Specifies the MinTari value.
		/// </summary>
		public UInt32 MinTariValue
		{
			get { return minTariValue; }
		}

		/// <summary>
		/// Specifies the MaxTari value.
		/// </summary>
		public UInt32 MaxTariValue
		{
			get { return maxTariValue; }
		}
		
		/// <summary>
		/// Specifies the StepTari value.
		/// </summary>
		public UInt32 StepTariValue
		{
			get { return stepTariValue; }
		}

		/// <summary>
		/// Specifies the SpectralMask Indicator.
		/// </summary>
		public SPECTRAL_MASK_INDICATOR SpectralMaskIndicator
		{
			get { return spectralMaskIndicator; }
		}
		
		/// <summary>
		/// Specifies the EPCHAGTC Conformance.
		/// </summary>
		public bool EPCHAGTCConformance
		{
			get { return epcHAGTCConformance; }
		}
	}

	/// <summary>
	/// Collection of FrequencyHopTable supported by the reader. 
	/// </summary>
	public class FrequencyHopInfo
	{
		/// <summary>
		/// Untyped list; only FrequencyHopTable items may be added, or the indexer cast fails.
		/// </summary>
		internal System.Collections.ArrayList m_FrepuencyHopTables;

		internal FrequencyHopInfo()
		{
			m_FrepuencyHopTables	= new System.Collections.ArrayList();
		}

		/// <summary>
		/// Number of FrequencyHopTables in the collection.
		/// </summary>
		public int Length
		{
			get { return m_FrepuencyHopTables.Count; }
		}

		/// <summary>
		/// Items in the collection.
		/// </summary>
		/// <param name="index"> index into the list</param>
		public FrequencyHopTable this[int index]
		{
			// Throws ArgumentOutOfRangeException for an index outside 0 to Length - 1.
			get { return (FrequencyHopTable)m_FrepuencyHopTables[index]; }
		}
	}

	/// <summary>
	/// FrequencyHopTable
	/// </summary>
	public class FrequencyHopTable
	{
		internal int hopTableID;
		internal Int32[] m_FrequencyHopValues;

		/// <summary>
		/// m_FrequencyHopValues is not created here, so FrequencyHopValues is null until filled.
		/// </summary>
		internal FrequencyHopTable()
		{		
		}

		/// <summary>
		/// Frequency hop table ID.
		/// </summary>
		public int HopTableID
		{
			get { return hopTableID; }
		}
		/// <summary>
		/// FrequencyHopTable
		/// </summary>
		public int[] FrequencyHopValues
		{
			// Returns the stored array itself, so a caller that modifies it changes this table.
			get { return m_FrequencyHopValues; }
		}
	}
}
