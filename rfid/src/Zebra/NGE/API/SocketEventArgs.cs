/*
 * Event data carrying a single text string.
 */
using System;

namespace Zebra.NGE.API
{
    public class SocketEventArgs : EventArgs
    {
        public string text { get; set; }

    }
}
