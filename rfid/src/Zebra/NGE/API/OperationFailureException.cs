/*
 * An exception holding a status code and its creation time, with ErrorString and VendorMessage
 * given no setter in this class.
 */
using System;
using Zebra.NGE.API;

namespace Zebra.NGE.API
{
	public class OperationFailureException : Exception
	{
		private NGE_API_STATUS m_Results;
		private DateTime m_TimeStamp;
		private string errorString;
		private string m_VendorMessage;

        public OperationFailureException(string message, NGE_API_STATUS results)
			: base(message)
		{
			m_TimeStamp = DateTime.Now;
			m_Results = results;
		}

		public string VendorMessage
		{
			get 
			{
				// The field starts null, so the "None" fallback covers both null and empty.
				if (m_VendorMessage == null || m_VendorMessage.Length == 0)
				{
					return "None";
				}

				return m_VendorMessage;
			}
		}

		public string ErrorString
		{
             get { return errorString; }
		}

		public NGE_API_STATUS Result
		{
			get
			{
				return m_Results;
			}
		}

		public DateTime TimeStamp
		{
			get
			{
				return m_TimeStamp;
			}
		}

		public override string ToString()
		{
			// Unlike InvalidUsageException, no newline separates the status from the time stamp.
			return base.ToString() + "\nStatus: " + Result.ToString() + TimeStamp.ToString();
		}
	} // End of OperationFailureException
}
