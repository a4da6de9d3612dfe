using System;

namespace Zebra.NGE.API
{
    /// <summary>
    /// Log of the frames sent and received.
    /// </summary>
    internal interface IBinaryPacketLogger
    {
        void EnableLogging(string filename);

        void DisableLogging();

        void LogForTXRawStart();

        void LogForRXRawStart();

        void LogBinaryPacket(byte[] data);

        void LogBinaryPacket(string text);
    }
}
