using System;

namespace rfid.api
{
	/// <summary>
	/// An OperationFailureException is thrown  whenever a non-terminal error occurs.  
	/// Non-terminal errors include operation-specific errors such as invalid inventory parameters or tag access failure
	/// </summary>
	public class OperationFailureException : Exception
	{
		private RFIDResults m_Results;
		private string m_VendorMessage;
		private string m_StatusDescription;
		private DateTime m_TimeStamp;
		/// <summary>
		/// This is held only so that the last-error and description lookups can run during
		/// construction.
		/// </summary>
		private RfidApi4Abstract m_rfidApi4Abstract;

		internal OperationFailureException(System.IntPtr  readerHandle, string sMessage, RFIDResults resResults, bool getLastError, RfidApi4Abstract rfidApi4Abstract) : base(sMessage)
		{
			m_rfidApi4Abstract = rfidApi4Abstract;
			// The local time is a fallback. It is kept only when the reader's error timestamp
			// can't be read.
			m_TimeStamp = DateTime.Now;
			m_Results = resResults;

			if (getLastError == true) 
			{
				//Error Info
				ERROR_INFO errorInfo = new ERROR_INFO();
				// The reader's last error is tried first because it carries a vendor message and
				// its own timestamp. The generic description for the result code is used only when
				// that lookup fails.
				RFIDResults result = m_rfidApi4Abstract.GetLastErrorInfo(readerHandle, ref errorInfo);
				if (result == RFIDResults.RFID_API_SUCCESS)
				{
					m_StatusDescription = "";
					m_VendorMessage = "";
					// Every timestamp field is cast to int, and DateTime's constructor throws
					// ArgumentOutOfRangeException for an impossible date, such as an all-zero
					// month or day. That exception would replace the one being built.
					DateTime time = new DateTime((int)errorInfo.errorTimeStamp.Year, (int)errorInfo.errorTimeStamp.Month, (int)errorInfo.errorTimeStamp.Day, (int)errorInfo.errorTimeStamp.Hour, (int)errorInfo.errorTimeStamp.Minute, (int)errorInfo.errorTimeStamp.Second, (int)errorInfo.errorTimeStamp.Milliseconds);
					m_StatusDescription = errorInfo.statusDesc;
					m_VendorMessage = errorInfo.vendorMessage;
					m_TimeStamp = time;
				}
				else
				{
					ERROR_DESC errorDesc = new ERROR_DESC();
					result = m_rfidApi4Abstract.GetErrorDescription(resResults, ref errorDesc);

					if (result != RFIDResults.RFID_API_SUCCESS)
					{
						// When both lookups fail, the vendor message stays null and VendorMessage
						// reports "None".
						m_StatusDescription = "";
					}
					else
					{
						m_StatusDescription = errorDesc.statusDesc;
						// The generic description has no vendor text, so the status description
						// stands in for it here.
						m_VendorMessage = errorDesc.statusDesc;
					}
				}
			}
			else
			{
				ERROR_DESC errorDesc = new ERROR_DESC();
				RFIDResults result = m_rfidApi4Abstract.GetErrorDescription(resResults, ref errorDesc);

				if (result != RFIDResults.RFID_API_SUCCESS)
				{
					m_StatusDescription = "";
				}
				else
				{
					m_StatusDescription = errorDesc.statusDesc;
					m_VendorMessage = errorDesc.statusDesc;
				}
			}
		}

		/// <summary>
		/// This overload skips all reader lookups. The message fills both text fields, getLastError
		/// is ignored, and TimeStamp stays at DateTime's default value.
		/// </summary>
		internal OperationFailureException(string sMessage, RFIDResults resResults, bool getLastError) : base(sMessage)
		{
			m_StatusDescription = sMessage;
			m_VendorMessage = sMessage;
			m_Results = resResults;
		}

		public RFIDResults Result
		{
			get {return m_Results;}
		}

		public string VendorMessage
		{
			get 
			{
				// Null and empty are both reported as "None", so callers always get text.
				if ((m_VendorMessage == null) || (m_VendorMessage.Length==0))
					return "None";
				else
					return m_VendorMessage;
			}
		}

		public string StatusDescription
		{
			// This can be null when no lookup ran or the vendor message was left unset. ToString
			// then prints nothing after "Status:".
			get {return m_StatusDescription;}
		}

		public DateTime TimeStamp
		{
			get {return m_TimeStamp;}
		}

		public override string ToString()
		{
			return base.ToString() + "\nStatus: " + StatusDescription + "\nVendor Message: " + VendorMessage + "\nTime stamp: " + TimeStamp.ToString();
		}
	}

	/// <summary>
	/// An InvalidUsageException is thrown  whenever a terminal error occurs.  
	/// Terminal errors include errors such as: inadvertent passing a NULL buffer, closing a port twice etc.
	/// </summary>
	public class InvalidUsageException : Exception
	{
		private RfidApi4Abstract m_rfidApi4Abstract;
		private string m_Info;
		private string m_VendorMessage;
		private DateTime m_TimeStamp;

		public InvalidUsageException(string sMessage, string sErrorString) : base(sMessage)
		{
			m_VendorMessage = "";
			m_TimeStamp = DateTime.Now;
			// Info joins the message and error string with one space. For example, "Open failed"
			// and "port busy" give "Open failed port busy".
			m_Info = sMessage + " " + sErrorString;
		}

		/// <summary>
		/// This follows the same order as OperationFailureException: the reader's last error first,
		/// then the generic description for the result code.
		/// </summary>
		internal InvalidUsageException(System.IntPtr  readerHandle, string sMessage, RFIDResults results, RfidApi4Abstract rfidApi4Abstract) : base(sMessage)
		{
			m_VendorMessage = "";
			m_TimeStamp = DateTime.Now;
			m_rfidApi4Abstract = rfidApi4Abstract;

			ERROR_INFO errorInfo = new ERROR_INFO();
			RFIDResults result = m_rfidApi4Abstract.GetLastErrorInfo(readerHandle, ref errorInfo);
			
			if (result == RFIDResults.RFID_API_SUCCESS)
			{
				// As in OperationFailureException, an invalid reader timestamp makes this
				// constructor throw ArgumentOutOfRangeException.
				DateTime time = new DateTime((int) errorInfo.errorTimeStamp.Year, (int) errorInfo.errorTimeStamp.Month, (int) errorInfo.errorTimeStamp.Day, (int) errorInfo.errorTimeStamp.Hour, (int) errorInfo.errorTimeStamp.Minute, (int) errorInfo.errorTimeStamp.Second, (int) errorInfo.errorTimeStamp.Milliseconds);
				m_Info = sMessage + " " + errorInfo.statusDesc;
				m_VendorMessage = errorInfo.vendorMessage;
				m_TimeStamp = time;
			}
			else
			{
				ERROR_DESC errorDesc = new ERROR_DESC();
				result = m_rfidApi4Abstract.GetErrorDescription(results, ref errorDesc);

				// When both lookups fail, Info stays null and the vendor message stays empty.
				if (result == RFIDResults.RFID_API_SUCCESS)
				{
					m_Info = sMessage + " " + errorDesc.statusDesc;
					m_VendorMessage = errorDesc.statusDesc;
				}
			}


		}

		public string Info
		{
			get {return m_Info;}
		}

		public string VendorMessage
		{
			get 
			{
				if ((m_VendorMessage == null) || (m_VendorMessage.Length==0))
					return "None";
				else
					return m_VendorMessage;
			}
		}

		public DateTime TimeStamp
		{
			get {return m_TimeStamp;}
		}

		public override string ToString()
		{
			return base.ToString() + "\nInfo: " + Info + "\nVendor Message: " + VendorMessage + "\nTime stamp: " + TimeStamp.ToString();
		}

	}

	/// <summary>
	/// ProcessErrorCode is a utility class used to throw exceptions
	/// </summary>
	internal class ProcessErrorCode
	{
		//ctor
		public ProcessErrorCode(){}

		//methods
		
		internal static void ThrowException(System.IntPtr  readerHandle, string sMessage, RFIDResults results, bool getLastError, RfidApi4Abstract rfidApi4Abstract)
		{
			//check if we have a terminal error
			if ((results == RFIDResults.RFID_API_PARAM_ERROR) || (results == RFIDResults.RFID_API_PARAM_OUT_OF_RANGE))
				throw new InvalidUsageException(readerHandle, sMessage, results, rfidApi4Abstract);
			else
				throw new OperationFailureException(readerHandle, sMessage, results, getLastError, rfidApi4Abstract);
		}
	}

	/// <summary>
	/// The Class specifies the Secure Connection parameter. 
	/// </summary>
	public class SecureConnectionInfo
	{
		// Members ----
		// Whether we are in secured mode
		private bool m_bSecureMode;
		// Whether we want the server certificate
		private bool m_bValidatePeerCert;
		// The client certificate buffer
		private string m_strClientCertBuff;
		/// <summary>
		/// The client key buffer.
		/// </summary>
		private string m_strClientKeyBuff;
		// The passphrase buffer
		private string m_strPhraseBuff;
		// The root certificate authority buffer
		private string m_strRootCertBuff;
		// The connection status bitmap
		private ulong m_ulConnStatus;

		// Constructor
		/// <summary>
		/// Default constructor of the Class
		/// </summary>
		public SecureConnectionInfo()
		{
			// Secure mode is off by default. All buffers start empty rather than null, and the
			// status bitmap starts at zero.
			m_bSecureMode = false;
			m_bValidatePeerCert = false;
			m_strClientCertBuff = "";
			m_strClientKeyBuff = "";
			m_strPhraseBuff = "";
			m_strRootCertBuff = "";
			m_ulConnStatus = 0;
		}

		/// <summary>
		/// This methods allows us to obtain the status of Secure Connection mode i.e is it enabled/disabled. The default setting of SSL/TLS secure mode is "off" (value set to false)
		/// </summary>
		public bool SecureMode
		{
			get { return this.m_bSecureMode; }
			set { m_bSecureMode = value; }
		}

		/// <summary>
		/// This methods allows us to obtain the status of Valid Peer Certificate i.e. is it enabled/disabled  The default setting of SSL/TLS secure mode is "off" (value set to false)
		/// </summary>
		public bool ValidatePeerCert
		{
			get { return this.m_bValidatePeerCert; }
			set { m_bValidatePeerCert = value; }
		}

		/// <summary>
		/// This methods allows us to get the Client certificate buffer
		/// </summary>
		public string ClientCertBuff
		{
			get { return this.m_strClientCertBuff; }
			set { m_strClientCertBuff = value; }
		}

		/// <summary>
		/// This methods allows getting client key buff
		/// </summary>
		public string ClientKeyBuff
		{
			get { return this.m_strClientKeyBuff; }
			set { m_strClientKeyBuff = value; }
		}

		/// <summary>
		/// This methods allows us to obtain the passphrase
		/// </summary>
		public string PhraseBuff
		{
			get { return this.m_strPhraseBuff; }
			set { m_strPhraseBuff = value; }
		}

		/// <summary>
		/// This methods allows us to get the  Root certificate
		/// </summary>
		public string RootCertBuff
		{
			get { return this.m_strRootCertBuff; }
			set { m_strRootCertBuff = value; }
		}

		// ConnStatus
		/// <summary>
		/// This methods allows us to get the Connection status bit map 
		/// </summary>
		public ulong ConnStatus
		{
			get { return this.m_ulConnStatus; }
			set { m_ulConnStatus = value; }
		}

	}
}
