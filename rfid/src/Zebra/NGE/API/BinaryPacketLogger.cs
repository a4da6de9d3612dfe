using System;
using System.IO;
using System.Text;

namespace Zebra.NGE.API
{
    /// <summary>
    /// Writes the frames sent and received to one text file. The file is shared by every
    /// instance, so enabling it through any instance logs the frames of all of them.
    /// </summary>
    internal class BinaryPacketLogger : IBinaryPacketLogger
    {
        private static readonly object fileLock = new object();
        private static StreamWriter writer;

        /// <summary>
        /// Opens the file for appending; failure throws OperationFailureException.
        /// </summary>
        public void EnableLogging(string filename)
        {
            lock (fileLock)
            {
                try
                {
                    StreamWriter newWriter = new StreamWriter(filename, true);
                    newWriter.AutoFlush = true;
                    writer?.Dispose();
                    writer = newWriter;
                }
                catch (Exception e)
                {
                    throw new OperationFailureException("Cannot open packet log: " + e.Message, NGE_API_STATUS.NGE_API_ERROR);
                }
            }
        }

        public void DisableLogging()
        {
            lock (fileLock)
            {
                writer?.Dispose();
                writer = null;
            }
        }

        public void LogForTXRawStart()
        {
            Write(DateTime.Now.ToString("HH:mm:ss.fff") + " TX:");
        }

        public void LogForRXRawStart()
        {
            Write(DateTime.Now.ToString("HH:mm:ss.fff") + " RX:");
        }

        /// <summary>
        /// One line of hex bytes separated by spaces.
        /// </summary>
        public void LogBinaryPacket(byte[] data)
        {
            StringBuilder line = new StringBuilder();
            foreach (byte b in data)
            {
                line.Append(b.ToString("X2")).Append(' ');
            }
            Write(line.ToString().TrimEnd());
        }

        public void LogBinaryPacket(string text)
        {
            Write(text);
        }

        private static void Write(string line)
        {
            lock (fileLock)
            {
                writer?.WriteLine(line);
            }
        }
    }
}
