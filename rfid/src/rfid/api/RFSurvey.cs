using System;

namespace rfid.api
{
   /// <summary>
   /// Public entry point for the radio-frequency survey. It holds the reader handle and API
   /// instance assigned from outside, because the constructor is internal and sets nothing, so both
   /// stay unset until the owning code fills them in.
   /// </summary>
   public class RFSurvey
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
        internal RFSurvey()
        {
        }

        #region "Perform RFsurvey Members"

        /// <summary>
        /// Perform method with parameters of start Frequency,end Frequency,Trigger info and antennaID.
        /// </summary>
        /// <code>
        /// String readerName = "10.2.125.150:3431";
        /// Reader rfidReader = new Reader();
        /// rfidReader.Create(readerName, ProtocolType.UDP);
        /// <br />
        /// rfidReader.Actions.RFSurvey.Perform(3, triggerInfo, 911, 915);
        /// </code>
        /// <exception cref="InvalidUsageException"></exception>
        /// <exception cref="OperationFailureException"></exception>
        /// <exception cref="InvalidInputParameterException"></exception>
        /// <exception cref="LLRPCommunicationException"></exception>
        public void Perform(UInt16 antennaId, TriggerInfo triggerInfo, UInt32 startFrequency, UInt32 endFrequency)

        {
            RFIDResults results;
            // The antenna ID and both frequencies go to the device layer unchanged. Nothing here
            // rejects a start frequency above the end frequency, or a zero value, so range
            // checking is left to the layer below. The example call surveys antenna 3 from 911 to
            // 915.
            results = m_rfidApi4Abstract.PerformRFSurvey(m_hReaderHandle, antennaId, triggerInfo, startFrequency, endFrequency, IntPtr.Zero);

            if (results != RFIDResults.RFID_API_SUCCESS)
            {
                // Any non-success result becomes an exception labelled "PerformRFSurveyStart". The
                // method returns nothing, so callers see a failure only by catching it.
                ProcessErrorCode.ThrowException(m_hReaderHandle, "PerformRFSurveyStart", results, true, m_rfidApi4Abstract);
            }
            return;
        }

        #endregion // Perform methods.

        #region "StopRFSurvey Member"

        /// <summary>
        /// This method stops an ongoing RF Survey operation.
        /// </summary>
        /// <code>
        /// String readerName = "10.2.125.150:3431";
        /// Reader rfidReader = new Reader();
        /// rfidReader.Create(readerName, ProtocolType.UDP);
        /// <br />
        /// rfidReader.Actions.RFSurvey.Stop();
        /// </code>
        /// <exception cref="InvalidUsageException"></exception>
        /// <exception cref="OperationFailureException"></exception>
        /// <exception cref="InvalidInputParameterException"></exception>
        /// <exception cref="LLRPCommunicationException"></exception>
        public void Stop()
        {
            RFIDResults results;

            results = m_rfidApi4Abstract.StopRFSurvey(m_hReaderHandle);

            // This accepts RFID_NO_RFSURVEY_IN_PROGRESS rather than the inventory code the other
            // Stop methods use. Stopping when no survey is running is therefore not an error, and
            // repeated Stop calls are harmless.
            if ((results != RFIDResults.RFID_API_SUCCESS) &&
                    (RFIDResults.RFID_NO_RFSURVEY_IN_PROGRESS != results))
            {
                ProcessErrorCode.ThrowException(m_hReaderHandle, "StopRFSurvey", results, true, m_rfidApi4Abstract);
            }
        }

        #endregion // "StopRFSurvey Member"
    }
}
