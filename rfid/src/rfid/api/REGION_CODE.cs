/*
 * Internal enum with no named values, visible only inside this assembly.
 */
namespace rfid.api
{
    internal enum REGION_CODE
    {
    }
}
