using System;

namespace Zebra.NGE.API
{
    /// <summary>
    /// Kind of a status event raised by Commands.
    /// </summary>
    public enum STATUS_EVENT_TYPE
    {
        INVENTORY_START_EVENT,
        INVENTORY_STOP_EVENT,
        ACCESS_START_EVENT
    }
}
