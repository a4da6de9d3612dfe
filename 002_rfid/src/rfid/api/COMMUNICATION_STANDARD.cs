namespace rfid.api
{
    public enum COMMUNICATION_STANDARD
    {
    }
}
