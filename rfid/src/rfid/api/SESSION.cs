/*
 * The four inventory sessions, S0 to S3, numbered 0 to 3.
 */
namespace rfid.api
{
    public enum SESSION
    {
        SESSION_S0,
        SESSION_S1,
        SESSION_S2,
        SESSION_S3
    }
}
