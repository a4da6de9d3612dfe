namespace rfid.api
{
    /// <summary>
    /// CONNECTION_IDLE is zero, so a new Events object starts idle and Connect accepts it.
    /// </summary>
    internal enum RfidConnectionState
    {
        CONNECTION_IDLE = 0,
        CONNECTED,
        CONNECTION_LOST,
        READER_EXCEPTION,
        READER_INITIATED_DISCONNECTION
    }
}
