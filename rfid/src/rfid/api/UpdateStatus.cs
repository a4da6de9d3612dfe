namespace rfid.api
{
    /// <summary>
    /// Progress of a software update: percentage done and a line of text about the step.
    /// </summary>
    public class UpdateStatus
    {
        public uint Percentage { get; internal set; }

        public string UpdateInfo { get; internal set; }
    }
}
