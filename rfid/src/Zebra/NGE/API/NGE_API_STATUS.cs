using System;

namespace Zebra.NGE.API
{
    /// <summary>
    /// Result of a protocol-layer call. Success is 0; every value fits in a ushort.
    /// </summary>
    public enum NGE_API_STATUS : ushort
    {
        NGE_API_STATUS_SUCCESS = 0,
        NGE_API_ERROR = 1,
        NGE_API_ERROR_ALREADY_CONNECTED = 2,
        NGE_API_ERROR_CONNECTION_FAILURE = 3,
        NGE_API_ERROR_DISCONNECTION_FAILURE = 4,
        NGE_API_ERROR_CRC_ERROR = 5,
        NGE_API_PACKET_LENGTH_TOO_LONG = 6,
        NGE_API_ERROR_GET_ERROR = 7,
        NGE_API_ERROR_RECEIVE_TIMEOUT = 8,
        NGE_API_ERROR_SET_LENGTH_TOO_LONG = 9,
        NGE_API_ERROR_UNSUPPORTED_ACCESS = 10,
        NGE_API_ERROR_UNSUPPORTED_PARAMID = 11,
        NGE_BAUDRATE_UNSUPPORTED = 12
    }
}
