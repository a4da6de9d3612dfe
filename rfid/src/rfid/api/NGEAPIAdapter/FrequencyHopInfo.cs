/*
 * Wraps an untyped ArrayList of hop tables behind a read-only count and a typed indexer. The list
 * is created empty, and because the field is internal it is filled directly through the field.
 */
using System.Collections;

namespace rfid.api.NGEAPIAdapter
{
	#region FrequencyHopInfo
	class FrequencyHopInfo {
		#region Variables Declaration
		internal ArrayList m_FrepuencyHopTables;

		#endregion
		#region Constructor
		internal FrequencyHopInfo()
		{
			m_FrepuencyHopTables= new ArrayList();
		}
		#endregion
		#region Interface Implementation
		internal int Length
		{
			get
			{
				return m_FrepuencyHopTables.Count;
			}
		}
		/// <summary>
		/// An index out of range throws ArgumentOutOfRangeException, and an element that is not a
		/// FrequencyHopTable throws InvalidCastException at the cast.
		/// </summary>
		internal FrequencyHopTable this[int index]
		{
			get
			{
				return (FrequencyHopTable)(m_FrepuencyHopTables[index]);
			}
		}
		#endregion
	}
	#endregion

}
