using System;

namespace Zebra.NGE.API
{
    /// <summary>
    /// Hands out loggers that write through log4net.
    /// </summary>
    internal static class LogManager
    {
        public static ILogger GetLogger(Type type)
        {
            return new Logger(log4net.LogManager.GetLogger(type));
        }
    }
}
