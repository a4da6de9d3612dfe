/*
 * Plain holder pairing one ACCESS_OPERATION_CODE value with one MEMORY_BANK value.
 */
using rfid.api;

namespace Zebra.NGE.API
{
    public class AccessOptInfo
    {
        public ACCESS_OPERATION_CODE ACCESS_OPERATION_CODE { get; set; }

        public MEMORY_BANK MEMORY_BANK { get; set; }
    }
}
