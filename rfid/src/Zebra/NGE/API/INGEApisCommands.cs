using System;

namespace Zebra.NGE.API
{
    /// <summary>
    /// Parameter access the parameter classes use (implemented by Commands).
    /// </summary>
    public interface INGEApisCommands
    {
        void NGE_setParam(ushort paramID, object paramValue);

        void NGE_getParam(ushort paramID, object paramValue);

        void NGE_setNVMParam(ushort paramID, object paramValue);

        void NGE_getNVMParam(ushort paramID, object paramValue);
    }
}
