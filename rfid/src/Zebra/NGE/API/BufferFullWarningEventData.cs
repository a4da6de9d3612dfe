using System;

namespace Zebra.NGE.API
{
    /// <summary>
    /// Payload of a buffer-full warning; it carries no values.
    /// </summary>
    public class BufferFullWarningEventData
    {
    }
}
