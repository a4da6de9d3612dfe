namespace rfid.api
{
    /// <summary>
    /// Result of an access operation on a tag.
    /// </summary>
    public enum ACCESS_OPERATION_STATUS
    {
        ACCESS_SUCCESS = 0,
        ACCESS_TAG_NON_SPECIFIC_ERROR = 1,
        ACCESS_READER_NON_SPECIFIC_ERROR = 2,
        ACCESS_NO_RESPONSE_FROM_TAG = 3,
        ACCESS_INSUFFIFICENT_POWER = 4,
        ACCESS_TAG_MEMORY_LOCKED_ERROR = 5,
        ACCESS_TAG_MEMORY_OVERRUN_ERROR = 6,
        ACCESS_ZERO_KILL_PASSWORD_ERROR = 7,
        TAG_ACCESS_RAGULATORY_TIMEOUT_ERROR = 8
    }
}
