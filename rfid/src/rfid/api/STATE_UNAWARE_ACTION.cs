/*
 * Six state-unaware actions numbered 0 to 5, with no aliases, unlike the state-aware set.
 */
namespace rfid.api
{
    public enum STATE_UNAWARE_ACTION
    {
        STATE_UNAWARE_ACTION_SELECT_NOT_UNSELECT,
        STATE_UNAWARE_ACTION_SELECT,
        STATE_UNAWARE_ACTION_NOT_UNSELECT,
        STATE_UNAWARE_ACTION_UNSELECT,
        STATE_UNAWARE_ACTION_UNSELECT_NOT_SELECT,
        STATE_UNAWARE_ACTION_NOT_SELECT
    }
}
