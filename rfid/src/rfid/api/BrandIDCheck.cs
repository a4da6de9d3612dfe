using rfid.api;
using System;
using System.Collections.Generic;

namespace rfid.api
{
    /// <summary>
    /// This class contains all the methods required to perform Inventory for specific BrandID and stop Inventory operation for specific BrandID using NXP passive tag chip.<br/>
    /// With this method all the tags found in the filed are checked to see if the PC has one or more BrandID bits set<br/>
    /// and can be configured to work in one of two ways depending on Tag MSIn bit setting<br/>
    /// ONLY TAGS WITH ONE OR MORE PC BIT13 (MSB) SET WILL ACTIVATE THAT TAG AND INVENTORIED TAG ID WILL BE REPORTED TO THE READER<br/>
    /// WHEN BRNDID IS NON ZERO THIS COMMAND WORKS WITH NXP AND IMPINJ ONLY<br/>
    ///The Tags with non-zero BrandID can be sent using the Set Tag Secure command<br/>
    /// </summary>
    public class BrandIDCheck : Inventory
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
        /// Perform method with postfilter, to trigger NXP Brand ID operation.
        /// </summary>
        /// <param name="postFilterInfo">Brand ID information</param>
        /// <param name="triggerInfo">Operational parameters like trigger parameters and timeout values</param>
        /// <param name="antennaInfo">List of antenna sequences</param>
        /// <param name="brandID">Bits 0-13 contain the virtual backscatter settings<br/>
        /// Bit 14 is reserved and must be zero<br/>
        /// Bit 15 should always be zero</param>
        /// <exception cref="InvalidUsageException"></exception>
        /// <exception cref="OperationFailureException"></exception>
        /// <exception cref="InvalidInputParameterException"></exception>
        /// <exception cref="LLRPCommunicationException"></exception>
        public void Perform(PostFilter postFilterInfo, TriggerInfo triggerInfo, AntennaInfo antennaInfo, ushort brandID)
        {
            RFIDResults results;

            // brandID is forwarded unchanged. The bit rules in the parameter notes, that bit 14 is
            // reserved and bit 15 is zero, are not enforced here. For example, 0x8000 would reach
            // the device layer as is.
            results = m_rfidApi4Abstract.PerformNXPBrandCheck(m_hReaderHandle, postFilterInfo, antennaInfo, triggerInfo, brandID);
            if (results != RFIDResults.RFID_API_SUCCESS)
            {
                // A non-success result is raised as an exception labelled "PerformNXPBrandCheck".
                // The call itself returns nothing on success.
                ProcessErrorCode.ThrowException(m_hReaderHandle, "PerformNXPBrandCheck", results, true, m_rfidApi4Abstract);
            }
            return;
        }

        /// <summary>
        /// This method stops an ongoing NXP Brand ID operation.
        /// </summary>
        /// <exception cref="InvalidUsageException"></exception>
        /// <exception cref="OperationFailureException"></exception>
        /// <exception cref="InvalidInputParameterException"></exception>
        /// <exception cref="LLRPCommunicationException"></exception>
        public void Stop()
        {
            RFIDResults results;

            // This calls the brand-check stop rather than the inventory stop used by the Inventory
            // class.
            results = m_rfidApi4Abstract.StopNXPBrandCheck(m_hReaderHandle);
            // A brand check that is not running reports RFID_NO_INVENTORY_IN_PROGRESS, which is
            // treated as success. Repeated Stop calls therefore do not throw.
            if ((results != RFIDResults.RFID_API_SUCCESS) &&
                    (RFIDResults.RFID_NO_INVENTORY_IN_PROGRESS != results))
            {
                ProcessErrorCode.ThrowException(m_hReaderHandle, "StopNXPBrandCheck", results, true, m_rfidApi4Abstract);
            }
        }
    }
}
