namespace rfid.api
{
    /// <summary>
    /// Implicit values 0..2 select the field.
    /// </summary>
    public enum WRITE_FIELD_CODE // enum to choose the Field to be written
    {
        WRITE_FIELD_TAGID,
        WRITE_FIELD_KILLPASSWORD,
        WRITE_FIELD_ACCESSPASSWORD
    }
}
