/*
 * Numbers each access operation type; the enum is backed by byte, so a member casts straight to
 * the one type byte of an access operation parameter, such as AccessOperations.AccessOpType.
 */
using System;

namespace Zebra.NGE.API
{
    /// <summary>
    /// Access operation type byte of an access operation parameter (Parameters.*_OP).
    /// </summary>
    internal enum ACCESS_TAG_CMD : byte
    {
        /// <summary>
        /// 0 is also the default of an unset byte field, so a new AccessOperations reads as no
        /// operation.
        /// </summary>
        TAG_ACCESS_OP_NONE = 0,
        TAG_ACCESS_READ = 1,
        TAG_ACCESS_WRITE = 2,
        TAG_ACCESS_KILL = 3,
        TAG_ACCESS_LOCK = 4,
        TAG_ACCESS_OPEN = 5,
        TAG_ACCESS_BLOCKWRITE = 6,
        TAG_ACCESS_BLOCKERASE = 7,
        TAG_ACCESS_BLOCKPERMALOCK = 8,
        /// <summary>
        /// The values jump from 8 to 11 here, so members cannot be used as indexes.
        /// </summary>
        TAG_ACCESS_MULTIWORDWRITE = 11,
        TAG_ACCESS_AUTHENTICATE = 12,
        TAG_ACCESS_READBUFFER = 13,
        TAG_ACCESS_UNTRACEABLE = 14,
        TAG_ACCESS_CRYPTO10 = 15,
        TAG_ACCESS_NXP_SET_CONFIG = 49,
        TAG_ACCESS_NXP_READPROTECT = 50,
        TAG_ACCESS_NXP_READERPROTECT = 51,
        TAG_ACCESS_NXP_CHANGEEAS = 52,
        TAG_ACCESS_IMPINJ_QT = 65,
        TAG_ACCESS_FUJITSU_CHG_WORD_LCK = 81,
        TAG_ACCESS_FUJITSU_CHG_BLK_LCK = 82,
        TAG_ACCESS_FUJITSU_RD_BLK_LCK = 83,
        TAG_ACCESS_FUJITSU_CHG_BLK_GRP_PWD = 84,
        TAG_ACCESS_FUJITSU_BURST_WRITE = 85,
        TAG_ACCESS_FUJITSU_BURST_ERASE = 86
    }
}
