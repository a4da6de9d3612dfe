namespace rfid.api
{
    /// <summary>
    /// ACTIVE_SYNC = 0, NETWORK = 1.
    /// </summary>
    public enum USB_OPERATION_MODE
    {
        ACTIVE_SYNC,
        NETWORK
    }
}
