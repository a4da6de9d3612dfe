/*
 * Radio board kinds with UNKNOWN as zero; MAX has value 4, the count of members before it.
 */
namespace rfid.api.NGEAPIAdapter
{
    internal enum RADIO_BOARD_TYPE
    {
        RADIO_BOARD_TYPE_UNKNOWN,
        RADIO_BOARD_TYPE_PIXIE,
        RADIO_BOARD_TYPE_FX9600_PORT_4,
        RADIO_BOARD_TYPE_FX9600_PORT_8,
        RADIO_BOARD_TYPE_MAX
    }
}
