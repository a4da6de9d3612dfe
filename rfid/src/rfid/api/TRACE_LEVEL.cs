/*
 * Bit flags for trace levels; OFF is zero and ALL is (1 << 5) - 1 = 31, every level at once.
 */
using System;

namespace rfid.api
{
    [Flags]
    public enum TRACE_LEVEL
    {
        TRACE_LEVEL_OFF = 0,
        TRACE_LEVEL_FATAL = 1 << 0,
        TRACE_LEVEL_ERROR = 1 << 1,
        TRACE_LEVEL_WARNING = 1 << 2,
        TRACE_LEVEL_INFO = 1 << 3,
        TRACE_LEVEL_VERBOSE = 1 << 4,
        TRACE_LEVEL_ALL = (1 << 5) - 1
    }
}
