/*
 * Eight state-aware actions, values 0 to 7; each value has an inventoried-state name (INV_A,
 * INV_B) and an SL-flag alias.
 */
namespace rfid.api
{
    public enum STATE_AWARE_ACTION
    {
        STATE_AWARE_ACTION_INV_A_NOT_INV_B,
        STATE_AWARE_ACTION_ASRT_SL_NOT_DSRT_SL = STATE_AWARE_ACTION_INV_A_NOT_INV_B,
        /// <summary>
        /// An unassigned member counts on from the alias before it, so INV_A is 1.
        /// </summary>
        STATE_AWARE_ACTION_INV_A,
        STATE_AWARE_ACTION_ASRT_SL = STATE_AWARE_ACTION_INV_A,
        STATE_AWARE_ACTION_NOT_INV_B,
        STATE_AWARE_ACTION_NOT_DSRT_SL = STATE_AWARE_ACTION_NOT_INV_B,
        STATE_AWARE_ACTION_INV_A2BB2A,
        STATE_AWARE_ACTION_INV_A2BB2A_NOT_INV_A = STATE_AWARE_ACTION_INV_A2BB2A,
        /// <summary>
        /// Value 3 has four names; Enum.GetName returns just one of them, so compare values, not
        /// names.
        /// </summary>
        STATE_AWARE_ACTION_NEG_SL = STATE_AWARE_ACTION_INV_A2BB2A,
        STATE_AWARE_ACTION_NEG_SL_NOT_ASRT_SL = STATE_AWARE_ACTION_NEG_SL,
        STATE_AWARE_ACTION_INV_B_NOT_INV_A,
        STATE_AWARE_ACTION_DSRT_SL_NOT_ASRT_SL = STATE_AWARE_ACTION_INV_B_NOT_INV_A,
        STATE_AWARE_ACTION_INV_B,
        STATE_AWARE_ACTION_DSRT_SL = STATE_AWARE_ACTION_INV_B,
        STATE_AWARE_ACTION_NOT_INV_A,
        STATE_AWARE_ACTION_NOT_ASRT_SL = STATE_AWARE_ACTION_NOT_INV_A,
        STATE_AWARE_ACTION_NOT_INV_A2BB2A,
        STATE_AWARE_ACTION_NOT_NEG_SL = STATE_AWARE_ACTION_NOT_INV_A2BB2A
    }
}
