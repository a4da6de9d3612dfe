using System;

namespace Zebra.NGE.API
{
    /// <summary>
    /// State of a GPIO port as GPI and GPO hold it.
    /// </summary>
    internal enum PORT_STATE
    {
    }
}
