namespace rfid.api
{
    /// <summary>
    /// Level of a temperature alarm.
    /// </summary>
    public enum ALARM_LEVEL
    {
        LOW = 0,
        HIGH = 1,
        CRITICAL = 2
    }
}
