namespace rfid.api
{
    /// <summary>
    /// Result of every backend call. Success is zero, so a zero-initialised result means success.
    /// </summary>
    public enum RFIDResults
    {
        RFID_API_SUCCESS = 0,
        RFID_API_PARAM_ERROR,
        RFID_API_PARAM_OUT_OF_RANGE,
        RFID_API_UNKNOWN_ERROR,
        /// <summary>
        /// The backend does not carry out this call.
        /// </summary>
        RFID_API_UNSUPPORTED,
        RFID_ACCESS_SEQUENCE_IN_USE,
        RFID_FILTER_NO_FILTER,
        RFID_INVALID_SOCKET,
        RFID_NO_INVENTORY_IN_PROGRESS,
        RFID_NO_RFSURVEY_IN_PROGRESS,
        OPERATION_WAS_ALREADY_CANCELLED
    }
}
