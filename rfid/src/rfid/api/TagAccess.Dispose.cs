using System;

namespace rfid.api
{
	public partial class TagAccess
	{
		/// <summary>
		/// The tag buffer belongs to RFIDReader, which frees it; only the reference is dropped here.
		/// </summary>
		internal void Dispose()
		{
			m_pTagDataStruct = IntPtr.Zero;
		}
	}
}
