using System;

namespace rfid.api
{
	/// <summary>
	/// This class contains all the methods required to perform Inventory and stop Inventory operation.
	/// </summary>
	public class Inventory
    {
        /// <summary>
        /// hRfidHandle variable of type IntPtr
        /// </summary>
        internal IntPtr m_hReaderHandle;
        /// <summary>
        /// This is to get instance of the abstract class to invoke API call
        /// </summary>
        internal RfidApi4Abstract m_rfidApi4Abstract;

        /// <summary>
        /// Default constructor.
        /// </summary>
        internal Inventory()
        {
        }

        #region "Perform Inventory Members"

        /// <summary>
        /// Perform method with no parameter to perform inventory.
        /// This api call triggers immediate inventory operation.
        /// Device can be tuned to perform industry specific inventory operations.
        /// </summary>
        /// <code>
        /// String readerName = "10.2.125.150:3431";
        /// Reader rfidReader = new Reader();
        /// rfidReader.Create(readerName, ProtocolType.UDP);
        /// <br />
        /// Inventory inventory = rfidReader.Actions.Inventory;
        /// inventory.Perform();
        /// </code>
        /// <exception cref="InvalidUsageException"></exception>
        /// <exception cref="OperationFailureException"></exception>
        /// <exception cref="InvalidInputParameterException"></exception>
        /// <exception cref="LLRPCommunicationException"></exception>
        public void Perform()
        {
            RFIDResults results;

            // The filter, antenna and trigger arguments are null and the last argument is
            // IntPtr.Zero. What defaults apply in their place is decided by the device layer, not
            // here.
            results = m_rfidApi4Abstract.PerformInventory(m_hReaderHandle, null, null, null, IntPtr.Zero);
            if (results != RFIDResults.RFID_API_SUCCESS)
            {
                // Any result other than success is turned into an exception labelled
                // "PerformInventory". Nothing is returned, so a caller learns of failure only by
                // catching it.
                ProcessErrorCode.ThrowException(m_hReaderHandle, "PerformInventory", results, true, m_rfidApi4Abstract);
            }
            return;
        }

        /// <summary>
        /// Perform method with parameters like PostFilter to filter the tag data based on some
        /// conditions,  TriggerInfo to specify inventory conditions, AntennaInfo to specify the antenna mask.
        /// 
        /// This api call triggers immediate inventory operation.
        /// Inventory operation can be specific to the industry and can be tuned at the device.
        /// </summary>
        /// <param name="postFilterInfo">PostFilter object contains post filter parameters.</param>
        /// <param name="triggerInfo">TriggerInfo object contains inventory operation parameters. These parameters indirectly tune the device to perform inventory operation in a specific industry.</param>
        /// <param name="antennaInfo">AntennaInfo object contains antenna id information to identify whether antenna is enabled for inventory specific operation.</param>
        /// <code>
        /// String readerName = "10.2.125.150:3431";
        /// Reader rfidReader = new Reader();
        /// rfidReader.Create(readerName, ProtocolType.UDP);
        /// <br />
        /// PostFilter postFilter = null;
        /// TriggerInfo triggerInfo  = null;
        /// AntennaInfo antennaInfo = null;
        /// <br />
        /// /// //PreFilter creation
        /// PreFilter preFilter1 = new PreFilter();
        /// preFilter1.FilterAction = FILTER_ACTION.ACTION_3;
        /// preFilter1.FilterTarget = FILTER_TARGET.TARGET_SELECTED_STATE;
        /// preFilter1.BitPointer = 32;
        /// preFilter1.TagMask = "112233";
        /// preFilter1.MaskBitCount = preFilter1.TagMask.Length * 4;
        /// <br />
        /// //Create a postfilter
        /// postFilter = new PostFilter();
        /// postFilter.PreFilterArray = new PreFilter[] { preFilter1 };
        /// <br />
        /// //create Trigger
        /// triggerInfo = new TriggerInfo();
        /// <br />
        /// //create antennaInfo
        /// ushort[] antID = new ushort[2]; // The no of elements can be equal to or lesser than the number of Antenna's supported by the Reader.
        /// antID[0] = 0;
        /// antID[1] = 2;
        /// <br />
        /// antennaInfo = new AntennaInfo(antID);
        /// <br />
        /// // Inventory Operation
        /// rfidReader.Actions.Inventory.Perform(postFilter, triggerInfo, antennaInfo);
        /// </code>
        /// <exception cref="InvalidUsageException"></exception>
        /// <exception cref="OperationFailureException"></exception>
        /// <exception cref="InvalidInputParameterException"></exception>
        /// <exception cref="LLRPCommunicationException"></exception>
        public void Perform(PostFilter postFilterInfo, TriggerInfo triggerInfo, AntennaInfo antennaInfo)
        {
            RFIDResults results;

            // All three arguments are passed through as given, and each may be null. Note that the
            // device call takes antennaInfo before triggerInfo, which is the reverse of this
            // method's parameter order.
            results = m_rfidApi4Abstract.PerformInventory(m_hReaderHandle, postFilterInfo, antennaInfo, triggerInfo, IntPtr.Zero);
            if (results != RFIDResults.RFID_API_SUCCESS)
            {
                ProcessErrorCode.ThrowException(m_hReaderHandle, "PerformInventory", results, true, m_rfidApi4Abstract);
            }
            return;
        }

        //Perform Inventory API with zonesequence as parameter.

        /// <summary>
        /// Perform method with parameter zoneSequence to perform inventory.
        /// This api call triggers immediate inventory operation.
        /// </summary>
        /// <param name="zoneSequence">ZoneSequence conatins the zones on which inventory operation should be performed</param>
        /// <code>
        /// String readerName = "10.2.125.150:3431";
        /// Reader rfidReader = new Reader();
        /// rfidReader.Create(readerName, ProtocolType.UDP);
        /// <br />
        /// ZoneSequence zoneSeq = null;
        /// <br />
        /// /// //create zoneConfig
        /// ZoneConfig zoneInfo1 = new ZoneConfig("Zone1", 1);    
        /// <br />
        /// /// //To add antenna
        /// // AddAntenna takes antennaID and list of zones on which the antenna should operate.
        /// AntennaInfo antennaInfo = zoneInfo1.AddAntenna(6, 9, 10);
        /// <br />
        /// /// //To add InventoryConfig
        /// zoneInfo1.ZoneInventoryConfig = new ZoneInventoryConfig(TargetABType.ALTERNATE, 4, 9);
        /// <br />
        /// //Now repeat this configuration for antenna and zone1 and construct zoneConfig.
        /// // This zoneconfig should be added in zonesequence. Please refer API - ZoneSequence class
        /// <br />
        /// zoneSeq = new ZoneSequence();
        /// zoneSeq.AddZone(zoneInfo1);
        /// <br />
        /// //Perform Inventory
        /// rfidReader.Actions.Inventory.Perform(zoneSeq);
        /// </code>
        /// <exception cref="InvalidUsageException"></exception>
        /// <exception cref="OperationFailureException"></exception>
        /// <exception cref="InvalidInputParameterException"></exception>
        /// <exception cref="LLRPCommunicationException"></exception>
        public void Perform(ZoneSequence zoneSequence)
        {
            RFIDResults results;

            // The zone overload goes to PerformZoneInventory with no filter, antenna or trigger.
            // zoneSequence itself is not checked for null or emptiness here.
            results = m_rfidApi4Abstract.PerformZoneInventory(m_hReaderHandle, null, null, null, zoneSequence, IntPtr.Zero);
            if (results != RFIDResults.RFID_API_SUCCESS)
            {
                // The operation name passed here is only the label used in the raised exception.
                // It does not change which device call was made.
                ProcessErrorCode.ThrowException(m_hReaderHandle, "PerformZoneInventory", results, true, m_rfidApi4Abstract);
            }
        }

        /// <summary>
        /// Perform method with PostFilter, TriggerInfo, AntennaInfo and ZoneSequence parameters to perform inventory.
        /// This api call triggers immediate inventory operation.
        /// Device can be tuned to perform industry specific inventory operations.
        /// </summary>
        /// <param name="postFilterInfo">PostFilter object contains post filter parameters.</param>
        /// <param name="triggerInfo">TriggerInfo object contains inventory operation parameters. These parameters indirectly tune the device to perform inventory operation in a specific industry.</param>
        /// <param name="antennaInfo">AntennaInfo object contains antenna id information to identify whether antenna is enabled for inventory specific operation.</param>
        /// <param name="zoneSequence">ZoneSequence conatins the zones on which inventory operation should be performed.</param>
        /// <code>
        /// String readerName = "10.2.125.150:3431";
        /// Reader rfidReader = new Reader();
        /// rfidReader.Create(readerName, ProtocolType.UDP);
        /// /// PostFilter postFilter = null;
        /// TriggerInfo triggerInfo = null;
        /// AntennaInfo antennaInfo = new AntennaInfo();
        /// ZoneSequence zoneSeq = null;
        /// /// //PreFilter creation
        /// PreFilter preFilter1 = new PreFilter();
        /// preFilter1.FilterAction = FILTER_ACTION.ACTION_3;
        /// preFilter1.FilterTarget = FILTER_TARGET.TARGET_SELECTED_STATE;
        /// preFilter1.BitPointer = 32;
        /// preFilter1.TagMask = "112233";
        /// preFilter1.MaskBitCount = preFilter1.TagMask.Length * 4;
        /// /// //Create a postfilter
        /// postFilter = new PostFilter();
        /// postFilter.PreFilterArray = new PreFilter[] { preFilter1 };
        /// ///create Trigger
        /// triggerInfo = new TriggerInfo();
        /// ///create antennaInfo
        /// ushort[] antID = new ushort[2]; //The no of elements can be equal to or lesser than the number of Antenna's supported by the Reader.
        /// antID[0] = 0;
        /// antID[1] = 2;
        /// <br />
        /// antennaInfo = new AntennaInfo(antID);
        /// <br />
        /// /// //create zoneConfig
        /// ZoneConfig zoneInfo1 = new ZoneConfig("Zone1", 1);
        /// /// //To add antenna AddAntenna takes antennaID and list of zones on which the antenna should operate.
        /// AntennaInfo zoneAntennaInfo = zoneInfo1.AddAntenna(6, 9, 10);
        /// /// //To add InventoryConfig
        /// zoneInfo1.ZoneInventoryConfig = new ZoneInventoryConfig(TargetABType.ALTERNATE, 4, 9);
        /// /// //Now repeat this configuration for antenna and zone1 and construct zoneConfig. This zoneconfig should be added in zonesequence. Please refer API - ZoneSequence class
        /// //create zoneSeq
        /// zoneSeq = new ZoneSequence();
        /// zoneSeq.AddZone(zoneInfo1);
        /// //Inventory operation
        /// rfidReader.Actions.Inventory.Perform(postFilter, triggerInfo, antennaInfo, zoneSeq);
        /// </code>
        /// <exception cref="InvalidUsageException"></exception>
        /// <exception cref="OperationFailureException"></exception>
        /// <exception cref="InvalidInputParameterException"></exception>
        /// <exception cref="LLRPCommunicationException"></exception>
        public void Perform(PostFilter postFilterInfo, TriggerInfo triggerInfo, AntennaInfo antennaInfo, ZoneSequence zoneSequence)
        {
            RFIDResults results;

            // Both the zone sequence and the plain antenna info are forwarded. How the device
            // combines the plain antenna list with the zone antennas is decided below this layer.
            results = m_rfidApi4Abstract.PerformZoneInventory(m_hReaderHandle, postFilterInfo, antennaInfo, triggerInfo, zoneSequence, IntPtr.Zero);
            if (results != RFIDResults.RFID_API_SUCCESS)
            {
                ProcessErrorCode.ThrowException(m_hReaderHandle, "PerformInventory", results, true, m_rfidApi4Abstract);
            }
        }

        #endregion // Perform methods.

        #region "StopInventory Member"

        /// <summary>
        /// This method stops an ongoing inventory operation.
        /// </summary>
        /// <code>
        /// String readerName = "10.2.125.150:3431";
        /// Reader rfidReader = new Reader();
        /// rfidReader.Create(readerName, ProtocolType.UDP);
        /// <br />
        /// rfidReader.Actions.Inventory.Stop();
        /// </code>
        /// <exception cref="InvalidUsageException"></exception>
        /// <exception cref="OperationFailureException"></exception>
        /// <exception cref="InvalidInputParameterException"></exception>
        /// <exception cref="LLRPCommunicationException"></exception>
        public void Stop()
        {
            RFIDResults results;

            // Stop is not tied to any Perform overload, so it is the same call for plain and zone
            // inventories.
            results = m_rfidApi4Abstract.StopInventory(m_hReaderHandle);
            // RFID_NO_INVENTORY_IN_PROGRESS counts as success. Stopping before starting, or
            // stopping twice, therefore does not throw. Every other non-success result does.
            if ((results != RFIDResults.RFID_API_SUCCESS) &&
                    (RFIDResults.RFID_NO_INVENTORY_IN_PROGRESS != results))
            {
                ProcessErrorCode.ThrowException(m_hReaderHandle, "StopInventory", results, true, m_rfidApi4Abstract);
            }
        }

        #endregion // "StopInventory Member"
    }
}
