namespace rfid.api
{
    /// <summary>
    /// Event kind held by Events.EventInfo and passed to the backend when registering.
    /// </summary>
    internal enum RFID_EVENT_TYPE
    {
        TAG_READ_EVENT = 0,
        GPI_EVENT,
        BUFFER_FULL_WARNING_EVENT,
        ANTENNA_EVENT,
        INVENTORY_START_EVENT,
        INVENTORY_STOP_EVENT,
        ACCESS_START_EVENT,
        ACCESS_STOP_EVENT,
        DISCONNECTION_EVENT,
        BUFFER_FULL_EVENT,
        NXP_EAS_ALARM_EVENT,
        READER_EXCEPTION_EVENT,
        HANDHELD_TRIGGER_EVENT,
        DEBUG_INFO_EVENT,
        TEMPERATURE_ALARM_EVENT,
        RF_SURVEY_DATA_READ_EVENT,
        RF_SURVEY_START_EVENT,
        RF_SURVEY_STOP_EVENT
    }
}
