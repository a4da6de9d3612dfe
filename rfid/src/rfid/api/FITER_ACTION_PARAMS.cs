/*
 * Explicit layout places both action-parameter structs at offset 0, so writing one overwrites the
 * other.
 */
using System.Runtime.InteropServices;

namespace rfid.api
{
	[StructLayout(LayoutKind.Explicit)]
	internal struct FITER_ACTION_PARAMS
	{
		[FieldOffset(0)]
		public STATE_AWARE_ACTION_PARAMS stateAwareParams;

		[FieldOffset(0)]
		public STATE_UNAWARE_ACTION stateUnawareAction;
	}
}
