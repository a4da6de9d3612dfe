/*
 * Forwards to a log4net ILog. Every method checks IsLoggingEnabled first, so switching it off also
 * skips the formatting done by the two-argument forms.
 */
using System;
using log4net;

namespace Zebra.NGE.API
{
    /// <summary>
    /// ILogger over a log4net logger. Nothing is written while IsLoggingEnabled is false.
    /// </summary>
    internal class Logger : ILogger
    {
        private readonly ILog log;

        public Logger(ILog log)
        {
            this.log = log;
        }

        public bool IsLoggingEnabled { get; set; } = true;

        public void Info(string message)
        {
            if (IsLoggingEnabled)
            {
                log.Info(message);
            }
        }

        public void Info(string format, object arg)
        {
            if (IsLoggingEnabled)
            {
                log.Info(Format(format, arg));
            }
        }

        public void Error(string message)
        {
            if (IsLoggingEnabled)
            {
                log.Error(message);
            }
        }

        public void Error(string format, object arg)
        {
            if (IsLoggingEnabled)
            {
                log.Error(Format(format, arg));
            }
        }

        /// <summary>
        /// Only the first placeholder found is replaced, and %d is tried before %s, so
        /// Format("record %d of %s", 3) gives "record 3 of %s". With neither present the value is
        /// appended with no separator, so ("failed, status ", 5) gives "failed, status 5".
        /// </summary>
        private static string Format(string format, object arg)
        {
            // A null arg becomes an empty string, so nothing is inserted.
            string value = Convert.ToString(arg);
            foreach (string placeholder in new[] { "%d", "%s" })
            {
                int at = format.IndexOf(placeholder, StringComparison.Ordinal);
                if (at >= 0)
                {
                    return format.Substring(0, at) + value + format.Substring(at + placeholder.Length);
                }
            }
            return format + value;
        }
    }
}
