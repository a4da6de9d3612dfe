namespace rfid.api
{
    /// <summary>
    /// SERIAL_READER and RE are one reader type under two names: ReaderManagement takes the
    /// serial path for RE.
    /// </summary>
    public enum READER_TYPE
    {
        MOBILE_READER = 0,
        FIXED_READER,
        FIXED_READER_ZEBRA,
        RE,
        SERIAL_READER = RE
    }
}
