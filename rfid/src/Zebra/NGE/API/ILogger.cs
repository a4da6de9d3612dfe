using System;

namespace Zebra.NGE.API
{
    /// <summary>
    /// Logger of the protocol layer. The two-argument forms take a message and one value; a
    /// "%d" or "%s" in the message is replaced by the value, otherwise the value is appended.
    /// </summary>
    internal interface ILogger
    {
        bool IsLoggingEnabled { get; set; }

        void Info(string message);

        void Info(string format, object arg);

        void Error(string message);

        void Error(string format, object arg);
    }
}
