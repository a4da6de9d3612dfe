/*
 * Internal enum naming no values; only its zero default exists.
 */
namespace rfid.api
{
    internal enum RFID_VERSION
    {
    }
}
