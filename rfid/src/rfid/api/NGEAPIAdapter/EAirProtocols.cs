/*
 * Names the air protocol in use; besides unspecified, only Class 1 Gen 2 is listed.
 */
namespace rfid.api.NGEAPIAdapter
{
    internal enum EAirProtocols
    {
        AirProtocols_Unspecified,
        AirProtocols_EPCGlobalClass1Gen2
    };
}
