namespace rfid.api
{
    /// <summary>
    /// Member values equal the baud rate, so casting to int gives the line speed directly. The
    /// leading underscore is needed because identifiers cannot start with a digit. BAUD_DEFAULT
    /// names the rate used when none is given.
    /// </summary>
    public enum SUPPORTED_BAUDRATE
    {
        _115200 = 115200,
        _230400 = 230400,
        _460800 = 460800,
        _921600 = 921600,
        BAUD_DEFAULT = _115200
    }
}
