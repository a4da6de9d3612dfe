/*
 * Chooses which kind of identifier is used: a MAC address (zero) or an EPC.
 */
namespace rfid.api.NGEAPIAdapter
{
    internal enum EIdentificationTypeT
    {
        IdType_MAC_Address,
        IdType_EPC
    };
}
