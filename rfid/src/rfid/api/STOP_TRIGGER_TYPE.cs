/*
 * Ways to end an operation: immediately, after a duration, or on a GPI, tag observations, attempts
 * or a handheld event, each with a timeout.
 */
namespace rfid.api
{
    public enum STOP_TRIGGER_TYPE
    {
        STOP_TRIGGER_TYPE_IMMEDIATE,
        STOP_TRIGGER_TYPE_DURATION,
        STOP_TRIGGER_TYPE_GPI_WITH_TIMEOUT,
        STOP_TRIGGER_TYPE_TAG_OBSERVATION_WITH_TIMEOUT,
        STOP_TRIGGER_TYPE_N_ATTEMPTS_WITH_TIMEOUT,
        STOP_TRIGGER_TYPE_HANDHELD_WITH_TIMEOUT
    }
}
