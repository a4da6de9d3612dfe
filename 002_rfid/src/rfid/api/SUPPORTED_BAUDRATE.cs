namespace rfid.api
{
    /// <summary>
    /// Member values equal the baud rate, so casting to int gives the line speed directly. The
    /// leading underscore is needed because identifiers cannot start with a digit.
    /// </summary>
    public enum SUPPORTED_BAUDRATE
    {
        _115200 = 115200,
        _230400 = 230400,
        _460800 = 460800,
        _921600 = 921600
    }
}
