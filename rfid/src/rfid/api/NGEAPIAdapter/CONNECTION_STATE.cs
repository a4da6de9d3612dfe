/*
 * Lists the states a connection can be in: idle, connecting, connected, keep-alive or receive
 * failures, close notice, reconnecting, disconnecting and deinitialized.
 */
namespace rfid.api.NGEAPIAdapter
{
    internal enum CONNECTION_STATE
    {
        CONNECTION_IDLE,
        CONNECTING,
        CONNECTED,
        KEEP_ALIVE_TIMEOUT,
        RECEIVE_ERROR,
        CONNECTION_CLOSE_NOTIFIED,
        RECONNECTING,
        DISCONNECTING_FROM_HOST,
        DEINITIALIZED
    }
}
