using System;
using System.Collections.Generic;
using rfid.api;

#region SensorAcc Class Data Description
namespace Zebra.NGE.API
{
    /// <summary>
    /// Class to hold Sensor Accelerometer Measurement to host through A2H_SENSOR_ACC_MEAS
    /// </summary>
    public class SensorAcc
    {
        /// <summary>
        /// Signed 16-bit values, from -32768 to 32767.
        /// </summary>
        public Int16 roll_measurement;
        public Int16 pitch_measurement;
    }
}
#endregion SensorAcc Class Data Description

#region SpecAN Class Description
namespace Zebra.NGE.API
{
    /// <summary>
    /// Class to hold Spectrum Analyzer Measurement setup to be sent along with A2H_FREQ_MEAS_RESULTS command.
    /// </summary>
    public class SpecAN
    {
        public UInt16 num_RSSI_samp;
        public byte num_meas_iter;
        public byte filterBWIdx;
    }
}
#endregion SpecAN Class Description

#region StatusEvents Class Declaration

namespace Zebra.NGE.API
{
    public class StatusEventArgs : EventArgs
    {
        /// <summary>
        /// The event type is fixed at construction but stays settable through the property.
        /// </summary>
        public StatusEventArgs(STATUS_EVENT_TYPE StatusEventType)
        {
            this.StatusEventType = StatusEventType;
        }
        public STATUS_EVENT_TYPE StatusEventType { get; set; }
    }
}
#endregion StatusEvents Class Declaration

#region StatusEventData Class Declaration

/// <summary>
/// Holds the different types of Status Event Data.
/// 1. GPI Trigger event Data
/// 2. Buffer Full Warning Event Data
/// 3. Antenna Event Data
/// 4. Inventory Start Event Data
/// 5. Inventory Stop event Data
/// 6. Temperature Alarm Event Data
/// </summary>

namespace Zebra.NGE.API
{
    /// <summary>
    /// StatusEventType selects which of the payload fields below is relevant; the others keep their
    /// default contents.
    /// </summary>
    public class StatusEventData
    {

        private STATUS_EVENT_TYPE m_StatusEventType;
        public GPIEventData GPIEventData;

        public BufferFullWarningEventData BufferFullWarningEventData;

        public AntennaEventData AntennaEventData;

        public InventoryStartEventData InventoryStartEventData;

        public InventoryStopEventData InventoryStopEventData;

        public TemperatureAlarmData TemperatureAlarmEventData;

        /// <summary>
        /// Every event payload is created up front, so each field is non-null whatever
        /// StatusEventType holds; only the one matching StatusEventType carries meaningful values.
        /// </summary>
        public StatusEventData()
        {
            GPIEventData = new GPIEventData();
            BufferFullWarningEventData = new BufferFullWarningEventData();
            AntennaEventData = new AntennaEventData();
            InventoryStartEventData = new InventoryStartEventData();
            InventoryStopEventData = new InventoryStopEventData();
            TemperatureAlarmEventData = new TemperatureAlarmData();
        }

        public STATUS_EVENT_TYPE StatusEventType
        {
            get { return this.m_StatusEventType; }
            set { this.m_StatusEventType = value; }
        }
    }
}
#endregion StatusEventData Class Declaration

#region TemperatureAlarmDetails Class Declaration
namespace Zebra.NGE.API
{
    /// <summary>
    /// Values are set only through the internal setters, so host code can read but not change an
    /// alarm.
    /// </summary>
    public class TemperatureAlarmData
    {
        TEMPERATURE_SOURCE m_sourceName;
        ushort m_currentTemperature;
        ALARM_LEVEL m_AlarmLevel;

        /// <summary>
        /// Internal constructor: host code cannot create alarm data itself and only receives
        /// instances from StatusEventData.
        /// </summary>
        internal TemperatureAlarmData()
        {
        }

        internal void setSourceName(TEMPERATURE_SOURCE sourceName)
        {
            m_sourceName = sourceName;
        }

        internal void setCurrentTemperature(ushort temperature)
        {
            m_currentTemperature = temperature;
        }

        internal void setAlarmLevel(ALARM_LEVEL alarmLevel)
        {
            m_AlarmLevel = alarmLevel;
        }

        public TEMPERATURE_SOURCE SourceName
        {
            get { return m_sourceName; }
        }

        public ushort CurrentTemperature
        {
            get { return m_currentTemperature; }
        }

        public ALARM_LEVEL AlarmLevel
        {
            get { return m_AlarmLevel; }
        }
    }
}
#endregion TemperatureAlarmDetails Class Declaration

#region ENDOFROUND Class Description

/// <summary>
/// Class to parse information from A2H_INV_END Command.
/// Command provides details on the number of Empty Slots (EPCs transmitted with no reply from tag, Alternatively, collided EPCs)
/// as well as number of tags read with good CRC and tags read with bad CRC and end code
/// </summary>
namespace Zebra.NGE.API
{
    /// <summary>
    /// Counts are 16-bit, so each is limited to 65535 per round.
    /// </summary>
    public class INV_END_s
    {
        public UInt16 EmptySlots;
        public UInt16 TagsReadGoodCRC;
        public UInt16 TagsReadBadCRC;
        public UInt16 CollidedSlots;
        public byte endCode;
    }
}
#endregion ENDOFROUND Class Description

#region STARTINFO Class Description

namespace Zebra.NGE.API
{
    /// <summary>
    /// Class to gather Information from A2H_START_INVENTORY_N Command as defined on SDK Programmers guide.
    /// START_INFO provided under A2H_START_INVENTORY_N command provides details on the total time taken for one round of inventory, total Tags read and total rounds to inventory completion.
    /// </summary>
    public class StartInfo3
    {
        /// <summary>
        /// Time is held in microseconds in 64 bits; 1,000,000 equals one second.
        /// </summary>
        public UInt64 totalTimeuS;
        public UInt32 totalTags;
        public UInt16 totalRounds;
        public UInt16 doneState;
    }
 }
#endregion STARTINFO Class Description

#region TagDataEventArgs Class Declaration

/// <summary>
/// Definition for all the data elements supported by the Tag data.
/// The tag data elements defined here corresponds to the Info which can be collated via Tag Report messages.
/// Refer to tag report description in SDK Programmers guide.
/// </summary>
namespace Zebra.NGE.API
{
    public class TagDataEventArgs : EventArgs
    {
        public List<TagData> Tags { get; set; }
        public TagData Tag { get; set; }

        /// <summary>
        /// Only Tags is set here, so Tag stays null; handlers must check which of the two is
        /// filled.
        /// </summary>
        public TagDataEventArgs(List<TagData> tags)
        {
            Tags = tags;
        }
        /// <summary>
        /// Only Tag is set here, so Tags stays null.
        /// </summary>
        public TagDataEventArgs(TagData tag)
        {
            Tag = tag;
        }
    }
}
#endregion TagDataEventArgs Class Declaration

#region TagStorageAttributes Class Declaration

namespace Zebra.NGE.API
{
    /// <summary>
    /// Specifies options for configuring tag storage settings. Max limit should not exceed the default values provided.
    /// </summary>
    public class TagStorageSettings
    {
        /// <summary>
        /// These three constants are the only defaults; the parameterized constructors and setters
        /// do not clamp to them.
        /// </summary>
        private const UInt32 MAX_TAG_COUNT = 4096;
        private const UInt32 MAX_SIZE_MEMORY_BANK = 64;
        private const UInt32 MAX_TAGID_LENGTH = 12;

        private UInt32 m_nMaxTagCount;
        private UInt32 m_nMaxMemoryBankByteCount;
        private UInt32 m_nMaxTagIDByteCount;
        private TAG_FIELD m_nTagFields;
        private bool m_bEnableAccessReports;
        private bool m_bDiscardTagsOnInventoryStop;
        

        /// <summary>
        /// Defaults give the largest limits this class names: 4096 tags, 64 memory bank bytes and
        /// 12 tag ID bytes. DiscardTagsOnInventoryStop is left at the field default of false.
        /// </summary>
        public TagStorageSettings()
        {
            m_nMaxTagCount = MAX_TAG_COUNT;
            m_nMaxMemoryBankByteCount = MAX_SIZE_MEMORY_BANK;
            m_nMaxTagIDByteCount = MAX_TAGID_LENGTH;
            m_nTagFields = TAG_FIELD.ALL_TAG_FIELDS; // default: report all tag fields
            m_bEnableAccessReports = false; // default: disable access reports            
        }

        /// <summary>
        /// This overload leaves EnableAccessReports false and DiscardTagsOnInventoryStop false, and
        /// stores the limits as given without checking them against the defaults above.
        /// </summary>
        public TagStorageSettings(UInt32 maxTagCount, UInt32 maxSizeMemoryBank, UInt32 maxTagIDByteCount)
        {
            m_nMaxTagCount = maxTagCount;
            m_nMaxMemoryBankByteCount = maxSizeMemoryBank;
            m_nMaxTagIDByteCount = maxTagIDByteCount;
            m_nTagFields = TAG_FIELD.ALL_TAG_FIELDS; // default report all tag fields
        }
        
        /// <summary>
        /// Limits are stored as given with no range check; a value above the defaults is not
        /// rejected here. DiscardTagsOnInventoryStop stays false.
        /// </summary>
        public TagStorageSettings(UInt32 maxTagCount, UInt32 maxMemoryBankByteCount, UInt32 maxTagIDByteCount, TAG_FIELD tagFields, bool enableAccessReports)
        {
            m_nMaxTagCount = maxTagCount;
            m_nMaxMemoryBankByteCount = maxMemoryBankByteCount;
            m_nMaxTagIDByteCount = maxTagIDByteCount;
            m_nTagFields = tagFields;
            m_bEnableAccessReports = enableAccessReports;            
        }
        
        // Maximum no of unique Tags to be stored
        public UInt32 MaxTagCount
        {
            get { return m_nMaxTagCount; }
            set { m_nMaxTagCount = value; }
        }
        
        // Maximum data size retrieved from selected memory bank
        public UInt32 MaxSizeMemoryBank
        {
            get { return m_nMaxMemoryBankByteCount; }
            set { m_nMaxMemoryBankByteCount = value; }
        }

        // Maximum EPC or Tag ID length to be returned
        public UInt32 MaxTagIDLength
        {
            get { return m_nMaxTagIDByteCount; }
            set { m_nMaxTagIDByteCount = value; }
        }        
        
        public TAG_FIELD TagFields
        {
            get { return m_nTagFields; }
            set { m_nTagFields = value; }
        }

        // Enables or disables access reports
        public bool EnableAccessReports
        {
            get { return m_bEnableAccessReports; }
            set { m_bEnableAccessReports = value; }
        }

        // Enables or disables discarding tags upon inventory stop; default value : false
        public bool DiscardTagsOnInventoryStop
        {
            get { return m_bDiscardTagsOnInventoryStop; }
            set { m_bDiscardTagsOnInventoryStop = value; }
        }
    }
}
#endregion TagStorageAttributes Class Declaration

#region Class TextEventArgs Declaration

namespace Zebra.NGE.API
{
    public class TextEventArgs : EventArgs
    {
        public string text
        {
            get;
            set;
        }
        /// <summary>
        /// Leaves text null until it is assigned.
        /// </summary>
        public TextEventArgs()
        {
        }

        public TextEventArgs(string txt)
        {
            text = txt;
        }

   }
 }
#endregion Class TextEventArgs Declaration

#region Untraceable Class Description

/// <summary>
/// Class to capture information from A2H_TAG_UNTRACEABLE_N response to host.
/// </summary>
namespace Zebra.NGE.API
{
    /// <summary>
    /// Class to hold response from A2H_TAG_UNTRACEABLE_N. 
    /// </summary>
    public class Untraceable
    {
        public byte EPC;
        public byte TID;
        public byte range;
        public byte u;
        public byte user;
    }
}
#endregion Untraceable Class Description

#region UpTime Class Declaration

namespace Zebra.NGE.API
{
    /// <summary>
    /// Class to parse response for Request for Reference time/System uptime. 
    /// </summary>
    public class UpTime
    {
        /// <summary>
        /// Unlike UTCTime, both timestamps here are publicly settable and start at
        /// DateTime.MinValue unless assigned.
        /// </summary>
        internal DateTime firstSeenTimeStamp;
        internal DateTime lastSeenTimeStamp;

        // Uptime of reader for first seen tag
        public DateTime FirstSeenTimeStamp
        {
            get { return this.firstSeenTimeStamp; }
            set { this.firstSeenTimeStamp = value; }
        }

        //Uptime of reader for last seen tag
        public DateTime LastSeenTimeStamp
        {
            get { return this.lastSeenTimeStamp; }
            set { this.lastSeenTimeStamp = value; }
        }
    }
}
#endregion UpTime Class Declaration

#region UTC Class Declaration

/// <summary>
/// Populates UTC details for FirstSeen Timestamps and Lastseen Timestamps.
/// </summary>
namespace Zebra.NGE.API
{
    /// <summary>
    /// Class to parse response for Request for Reference time/System uptime with UTC Extension.
    /// </summary>
    public class UTCTime
    {
        /// <summary>
        /// Internal fields are filled within this assembly; the public properties are read-only.
        /// </summary>
        internal DateTime firstSeenTimeStamp;
        internal DateTime lastSeenTimeStamp;

        /// <summary>
        /// new DateTime() is DateTime.MinValue, so an unfilled timestamp reads as that value rather
        /// than null.
        /// </summary>
        public UTCTime()
        {
            firstSeenTimeStamp = new DateTime();
            lastSeenTimeStamp = new DateTime();
        }

        // First seen Timestamp value
        public DateTime FirstSeenTimeStamp
        {
            get { return this.firstSeenTimeStamp; }
        }

        // Last seen timestamp value
        public DateTime LastSeenTimeStamp
        {
            get { return this.lastSeenTimeStamp; }            
        }
    }
}
#endregion UTC Class Declaration

#region Write Class Description

/// <summary>
/// Class to capture response from A2H_TAG_WRITE_N response.
/// </summary>
namespace Zebra.NGE.API
{
    /// <summary>
    /// Class to hold response from A2H_TAG_WRITE_N.
    /// </summary>
    public class Write
    {
        public byte membank;
        public UInt16 wordPointer;
        public UInt16 data;
    }
}
#endregion Write Class Description
