/*
 * Exposes the reader's region and frequency settings by forwarding each call to an
 * RfidApi4Abstract backend, which the constructor creates as an LlrpAPIAccess, together with the
 * stored management handle. Each public method first validates its arguments. It then makes one
 * backend call that either fills a ref output or applies a setting. Any result other than
 * RFID_API_SUCCESS is handed to ProcessErrorCode.ThrowException with the method's name. The nested
 * CommunicationStandardInfo and ActiveRegionInfo classes are read-only result holders. Their
 * internal fields start as empty strings and arrays before the holders are passed by ref.
 */
using System;
using System.Collections.Generic;

namespace rfid.api
{
	public class ReaderRegion
	{
		#region Variables Declaration
		/// <summary>
		/// Every backend call and every error report uses this handle. It is internal and is not
		/// assigned in this class, so the owner must set it before any method is used.
		/// </summary>
		internal IntPtr m_hReaderManagementHandle;

		internal RfidApi4Abstract m_rfidApi4Abstract;
		
		#endregion
		
		
		#region Constructor
		internal ReaderRegion()
		{
			// All public methods go through this single backend instance.
			m_rfidApi4Abstract = new LlrpAPIAccess();
		}
		#endregion
		
		#region Public Functions
		public string[] GetSupportedRegionList()
		{
			// Starts as an empty array rather than null; the backend call replaces it through the
			// ref parameter.
			string[] supportedRegions = new string[0];
			RFIDResults result = m_rfidApi4Abstract.GetSupportedRegionList(m_hReaderManagementHandle, ref supportedRegions);
			if(RFIDResults.RFID_API_SUCCESS != result)
			{
				ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "GetSupportedRegionList", result, true, m_rfidApi4Abstract);
			}
			
			return supportedRegions;
        }

        /// <summary>
        /// Unlike the other methods, this one passes no handle and checks no result code; it
        /// returns whatever list the backend gives.
        /// </summary>
        public List<string> GetChannelsStatus()
        {
            return m_rfidApi4Abstract.GetChannelsStatus();
        }

		public CommunicationStandardInfo[] GetRegionStandardList(string regionName)
		{
			// A null name and a zero-length name are rejected with different resource messages
			// before the reader is contacted.
			if(null == regionName)
			{
				throw new InvalidUsageException("GetRegionStandardList", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			else if(0 == regionName.Length)
			{
				throw new InvalidUsageException("GetRegionStandardList", Resources.GetString("ERROR_PARAM_LENGTH_ZERO"));
			}
			else if(string.Empty == regionName)
			{
				throw new InvalidUsageException("GetRegionStandardList", Resources.GetString("ERROR_PARAMETER_EMPTY"));
			}
			
			CommunicationStandardInfo[] standardInfoList = new CommunicationStandardInfo[0]; 
			// standardInfoList starts empty and is replaced through ref; the region name is passed
			// exactly as given.
			RFIDResults result = m_rfidApi4Abstract.GetRegionStandardList(m_hReaderManagementHandle, regionName, ref standardInfoList);
			
			if(RFIDResults.RFID_API_SUCCESS != result)
			{
				ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "GetRegionStandardList", result, true, m_rfidApi4Abstract);
			}
			
			return standardInfoList;
		}
		
		public void SetActiveRegion(string regionName, string StandardName)
		{
			// regionName is checked before StandardName, so if both are null the error reports
			// regionName.
			if(null == regionName)
			{
				throw new InvalidUsageException("SetActiveRegion - regionName", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			else if(0 == regionName.Length)
			{
				throw new InvalidUsageException("SetActiveRegion - regionName", Resources.GetString("ERROR_PARAM_LENGTH_ZERO"));
			}
			else if(string.Empty == regionName)
			{
				throw new InvalidUsageException("SetActiveRegion - regionName", Resources.GetString("ERROR_PARAMETER_EMPTY"));
			}
			
			if(null == StandardName)
			{
				throw new InvalidUsageException("SetActiveRegion - StandardName", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			else if(0 == StandardName.Length)
			{
				throw new InvalidUsageException("SetActiveRegion - StandardName", Resources.GetString("ERROR_PARAM_LENGTH_ZERO"));
			}
			else if(string.Empty == StandardName)
			{
				throw new InvalidUsageException("SetActiveRegion - StandardName", Resources.GetString("ERROR_PARAMETER_EMPTY"));
			}
			
			RFIDResults result = m_rfidApi4Abstract.SetActiveRegion(m_hReaderManagementHandle, regionName, StandardName);
			if(RFIDResults.RFID_API_SUCCESS != result)
			{
				ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "SetActiveRegion", result, true, m_rfidApi4Abstract);
			}
		}
		
		public ActiveRegionInfo GetActiveRegion()
		{
			// A fresh holder with empty strings and an empty channel array is passed by ref for
			// the backend to fill.
			ActiveRegionInfo activeRegionInfo = new ActiveRegionInfo();
			RFIDResults result = m_rfidApi4Abstract.GetActiveRegion(m_hReaderManagementHandle, ref activeRegionInfo);
			
			if(RFIDResults.RFID_API_SUCCESS != result)
			{
				ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "GetActiveRegion", result, true, m_rfidApi4Abstract);
			}
			return activeRegionInfo;
		}
		public CommunicationStandardInfo GetActiveRegionStandardInfo()
		{
			// A fresh holder with empty fields is passed by ref and returned after the result
			// check.
			CommunicationStandardInfo communicationStdInfo = new CommunicationStandardInfo();
			
			RFIDResults result = m_rfidApi4Abstract.GetActiveRegionStandardInfo(m_hReaderManagementHandle, ref communicationStdInfo);
			
			if(RFIDResults.RFID_API_SUCCESS != result)
			{
				ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "GetActiveRegionStandardInfo", result, true, m_rfidApi4Abstract);
			}

			return communicationStdInfo;
		}
		public void SetFrequencySetting(bool enableFrequencyHopping, int[] channelIndexList)
		{
			// Hopping needs at least two channel indexes, and a fixed channel needs exactly one.
			// For example, hopping with {3} fails because 1 >= 1, and no hopping with {3, 5} fails
			// because 2 != 1.
			if(null == channelIndexList)
			{
				throw new InvalidUsageException("SetFrequencySetting - channelIndexList", Resources.GetString("ERROR_PARAMETER_NULL"));
			}
			else if(0 == channelIndexList.Length)
			{
				throw new InvalidUsageException("SetFrequencySetting - channelIndexList", Resources.GetString("ERROR_PARAM_LENGTH_ZERO"));
			}
			else if(enableFrequencyHopping)
			{
				if(1 >= channelIndexList.Length)
				{
					throw new InvalidUsageException("SetFrequencySetting - channelIndexList", Resources.GetString("ERROR_PARAMETER_LENGTH_INVALID"));
				}
			}
			else
			{
				if(1 != channelIndexList.Length)
				{
					throw new InvalidUsageException("SetFrequencySetting - channelIndexList", Resources.GetString("ERROR_PARAMETER_LENGTH_INVALID"));
				}
			}
			
			// Convert.ToByte maps true to 1 and false to 0, which is the form the backend takes
			// for the hopping flag.
			byte enableHopping = Convert.ToByte(enableFrequencyHopping);
			
			RFIDResults result = m_rfidApi4Abstract.SetFrequencySetting(m_hReaderManagementHandle, enableHopping, channelIndexList);	
			if(RFIDResults.RFID_API_SUCCESS != result)
			{
				ProcessErrorCode.ThrowException(m_hReaderManagementHandle, "SetFrequencySetting", result, true, m_rfidApi4Abstract);
			}
		}
		#endregion
		
		#region CommunicationStandardInfo Declaration
		/// <summary>
		/// Describes one communication standard of a region. Its constructor is internal, so only
		/// this assembly creates instances, and the arrays start empty, so a fresh instance never
		/// returns null from its getters.
		/// </summary>
		public class CommunicationStandardInfo
		{

			internal string m_sRregionName;
			
			internal string m_sStandardName;
			
			internal bool m_bIsHoppingConfigurable;

			internal int[] m_ChanneIndexList;
			
			internal int[] m_ChanneFrequencyValueList;

			internal CommunicationStandardInfo()
			{
				m_sRregionName = string.Empty;
				m_sStandardName = string.Empty;
				m_bIsHoppingConfigurable = false;
				m_ChanneIndexList = new int[0];
				m_ChanneFrequencyValueList = new int[0];
				
			}
			
			public string RegionName
			{
				get
				{
					return m_sRregionName;
				}
			}

			public string StandardName
			{
				get
				{
					return m_sStandardName;
				}
			}

			public bool IsHoppingConfigurable
			{
				get
				{
					return m_bIsHoppingConfigurable;
				}
			}

			public int[] ChannelIndexList
			{
				get
				{
					// Returns the stored array itself, not a copy, so a caller who changes its
					// elements changes this object's data.
					return m_ChanneIndexList;
				}
			}
			
			public int[] ChannelFrequencyValueList
			{
				get
				{
					return m_ChanneFrequencyValueList;
				}
			}
		}
		
		#endregion
		
		#region ActiveRegionInfo Declaration
		/// <summary>
		/// Describes the region, standard, hopping state and channels currently active. The three
		/// enum fields have no public getter and keep their default values unless assembly code
		/// sets them.
		/// </summary>
		public class ActiveRegionInfo
		{
			
			internal string m_sRregionName;
			
			internal string m_sStandardName;
			
			internal bool m_bIsHoppingOn;

			internal int[] m_ChanneIndexList;
			
			internal REGION_CODE m_RegionCode;
			
			internal COMMUNICATION_STANDARDS m_CommSTD;
				
			internal NGE_REGUALTORY_CODE m_ReualtoryCode;

			internal ActiveRegionInfo()
			{
				m_sRregionName = string.Empty;
				m_sStandardName = string.Empty;
				m_bIsHoppingOn = false;
				m_ChanneIndexList = new int[0];
				
			}
			
			public string RegionName
			{
				get
				{
					return m_sRregionName;
				}
			}

			public string StandardName
			{
				get
				{
					return m_sStandardName;
				}
			}

			public bool IsHoppingOn
			{
				get
				{
					return m_bIsHoppingOn;
				}
			}

			public int[] ChannelIndexList
			{
				get
				{
					// Returns the stored array itself, so changes made by a caller are visible
					// through this object.
					return m_ChanneIndexList;
				}
			}
		}
		#endregion
	}
}
