using System;

namespace Zebra.NGE.API
{
    /// <summary>
    /// Access (open) operation: the access password.
    /// </summary>
    public class Access
    {
        public uint password;
    }
}
