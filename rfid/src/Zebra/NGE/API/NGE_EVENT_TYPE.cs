using System;

namespace Zebra.NGE.API
{
    /// <summary>
    /// Events NGEApi queues for the event poller; NO_EVENT_SET when none is pending.
    /// </summary>
    public enum NGE_EVENT_TYPE
    {
        NO_EVENT_SET = 0,
        TAG_READ_EVENT,
        INVENTORY_START_EVENT,
        INVENTORY_STOP_EVENT,
        ACCESS_START_EVENT,
        ACCESS_STOP_EVENT,
        ANTENNA_EVENT,
        GPI_EVENT,
        BUFFER_FULL_WARNING_EVENT,
        BUFFER_FULL_EVENT,
        TEMPERATURE_ALARM_EVENT,
        DISCONNECTION_EVENT,
        NXP_EAS_ALARM_EVENT,
        READER_EXCEPTION_EVENT,
        DEBUG_INFO_EVENT,
        HANDHELD_TRIGGER_EVENT
    }
}
