using System;

namespace Zebra.NGE.API
{
    /// <summary>
    /// Byte link to the module (serial or TCP).
    /// </summary>
    public interface IPort
    {
        int WriteTimeOut { get; set; }

        int ReadTimeOut { get; set; }

        bool IsConnected { get; }

        void ProgramPort(int baudrate);

        void Connect();

        void Disconnect();

        void ClearQueue();

        void Write(byte[] data, int offset, int datalength);

        void Write(string txt);

        /// <summary>
        /// Returns the next chunk of received bytes, or null when there is none.
        /// </summary>
        byte[] Read();
    }
}
