/*
 * Selects which capability group to request: all at once (zero), or only general device,
 * regulatory or air protocol data.
 */
namespace rfid.api.NGEAPIAdapter
{
    internal enum ReaderCapabilitiesRequestedData
    {
        ReaderCapabilitiesRequestedData_All,
        ReaderCapabilitiesRequestedData_General_Device_Capabilities,
        ReaderCapabilitiesRequestedData_Regulatory_Capabilities,
        ReaderCapabilitiesRequestedData_Air_Protocol_Capabilities
    }
}
