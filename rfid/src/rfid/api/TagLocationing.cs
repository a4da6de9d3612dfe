using System;
using System.Text;

namespace rfid.api
{
	/// <summary>
	/// Public entry point for finding one tag by its ID. The reader handle and API instance are
	/// assigned from outside, because the internal constructor leaves them unset.
	/// </summary>
	public class TagLocationing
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
        internal TagLocationing()
        {
        }

        #region "PerformTagLocationing Member"

        /// <summary>
        /// A tag is found by reading its ID and if that tag matches the target ID the tag will respond<br/>
        /// with a Extended Tag information including the PC bits and Extended ID. Additional information on<br/>
        /// the internal tag operations is available in the NXT EPC Class1 Gen2 IC DataSheet.<br/>
        /// When a match is found the strongest responder is reported to the Reader.<br/>
        /// The REB responds with  Tag ID event and sends back Extended tag information including PC bits and Extended ID<br/>
        /// in the response. This response shall be an Event notifying that the Operation has Successfully<br/>
        /// Completed with the tag data corresponding to the tag on which the operation was performed<br/>
        /// after the end of command execution time.
        /// </summary>
        /// <code>
        /// String readerName = "10.2.125.150:3431";
        /// Reader rfidReader = new Reader();
        /// rfidReader.Create(readerName, ProtocolType.UDP);
        /// <br />
        /// rfidReader.Actions.TagLocationing.Perform("112233445566", antennaInfo);
        /// </code>
        /// <exception cref="InvalidUsageException"></exception>
        /// <exception cref="OperationFailureException"></exception>
        /// <exception cref="InvalidInputParameterException"></exception>
        /// <exception cref="LLRPCommunicationException"></exception>
        public void Perform(String tagID, AntennaInfo antennaInfo)
        {
            RFIDResults results;

            // The checks run in this order because the null test must come before any use of
            // tagID.Length, which would otherwise throw a NullReferenceException instead of the
            // intended InvalidUsageException.
            if(tagID == null)
            {
                throw new InvalidUsageException("PerformTagLocationing - tagID is null", Resources.GetString("ERROR_PARAMETER_NULL"));
            }
            if(tagID.Length == 0)
            {
                throw new InvalidUsageException("PerformTagLocationing - tagID is empty", Resources.GetString("ERROR_PARAMETER_EMPTY"));
            }
            // Only the parity of the length is checked. "112233445566" has 12 characters and
            // passes, while "12345" fails. The characters themselves are not validated here, so an
            // even-length string of any content reaches the device layer.
            if(tagID.Length %2 != 0)
            {
                throw new InvalidUsageException("PerformTagLocationing - tagID is Invalid", Resources.GetString("ERROR_PARAMETER_LENGTH_INVALID"));
            }

            // antennaInfo is passed through without a null check, unlike tagID. Any rule about it
            // is enforced only by the layer below.
            results = m_rfidApi4Abstract.PerformTagLocationing(m_hReaderHandle, tagID, antennaInfo);
            if (results != RFIDResults.RFID_API_SUCCESS)
            {
                ProcessErrorCode.ThrowException(m_hReaderHandle, "PerformTagLocationing", results, true, m_rfidApi4Abstract);
            }
            return;
        }

        #endregion // Perform methods.

        #region "StopTagLocationing Member"

        /// <summary>
        /// This method stops an ongoing tag locationing operation.
        /// </summary>
        /// <code>
        /// String readerName = "10.2.125.150:3431";
        /// Reader rfidReader = new Reader();
        /// rfidReader.Create(readerName, ProtocolType.UDP);
        /// <br />
        /// rfidReader.Actions.TagLocationing.Stop();
        /// </code>
        /// <exception cref="InvalidUsageException"></exception>
        /// <exception cref="OperationFailureException"></exception>
        /// <exception cref="InvalidInputParameterException"></exception>
        /// <exception cref="LLRPCommunicationException"></exception>
        public void Stop()
        {
            RFIDResults results;

            results = m_rfidApi4Abstract.StopTagLocationing(m_hReaderHandle);
            // RFID_NO_INVENTORY_IN_PROGRESS is accepted as a non-error, so calling Stop when no
            // locationing is running does not throw.
            if ((results != RFIDResults.RFID_API_SUCCESS) &&
                    (RFIDResults.RFID_NO_INVENTORY_IN_PROGRESS != results))
            {
                ProcessErrorCode.ThrowException(m_hReaderHandle, "StopTagLocatioing", results, true, m_rfidApi4Abstract);
            }
        }

        #endregion // "StopTagLocationing Member"
    }
}
