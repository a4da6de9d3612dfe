/*
 * An exception carrying a status code, a creation time stamp and optional text, where which fields
 * are filled depends on the constructor used.
 */
using System;

namespace Zebra.NGE.API
{
    public class InvalidUsageException : Exception
    {
		private string m_VendorMessage;
		private string m_Info;
		private NGE_API_STATUS m_Results;
		private DateTime m_TimeStamp;

		public InvalidUsageException(string sMessage, string sErrorString): base(sMessage)
		{
			m_VendorMessage = "";
			m_TimeStamp = DateTime.Now;
            // Info joins message and error string with one space, so "Bad arg" and "E1" give "Bad
            // arg E1".
            m_Info = sMessage + " " + sErrorString; 
		}

		/// <summary>
		/// This constructor leaves Info null and VendorMessage unset, so VendorMessage returns
		/// "None".
		/// </summary>
		public InvalidUsageException(string sMessage, NGE_API_STATUS results)
			: base(sMessage)
        {
            m_TimeStamp = DateTime.Now;
			m_Results = results;
		}

		public string VendorMessage
		{
			get 
			{
				if (m_VendorMessage == null || m_VendorMessage.Length == 0)
				{
					return "None";
				}

				return m_VendorMessage;
			}
       }

        public string Info
        {
            get
            {
                return m_Info;
            }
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
            return base.ToString() + "\nStatus: " + m_Results.ToString() + "\nTime stamp: " + TimeStamp.ToString();
        }
	} // End of InvalidUsageException
}
