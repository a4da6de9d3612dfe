using System;
using System.Linq;

namespace Zebra.NGE.API
{
    /// <summary>
    /// An event argument subclass to contain the tags (if any) ready for collection from the reader.
    /// </summary>
    public class DataEventArgs : EventArgs 
    {
        /// <summary>
        /// The payload is carried in any of three forms, raw bytes, text or a typed packet object,
        /// and a consumer should check which one is set.
        /// </summary>
        public byte[] data { get; set; }
        public string txtData{ get; set; }
        public object dataPacket;

    } // End of DataEventArgs

} // End namespace Zebra.NGE.API
