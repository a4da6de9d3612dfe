/*
 * Declares a public enum that names no values, so only zero exists.
 */
namespace rfid.api
{
    public enum READER_ID_TYPE
    {
    }
}
