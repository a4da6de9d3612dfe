using System;

namespace Zebra.NGE.API
{
    /// <summary>
    /// Gen2 singulation settings of an inventory operation.
    /// </summary>
    public class ConfigurationInfo
    {
        public byte sel;
        public byte session;
        public byte target;
        public byte initQ;
    }
}
