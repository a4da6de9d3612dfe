/*
 * Holds the parameter block that a tag access call fills, and the zone entry points.
 * AccessOperationParams is a plain bag of fields. The NGE backend's C1G2AccessOperation reads only
 * the read, write, lock and kill fields, and returns Unsupported for any other code. AddZone and
 * DeleteZone ignore their arguments.
 */
using System;

namespace rfid.api
{
    /// <summary>
    /// Zone calls and the parameter block of a single tag access operation.
    /// </summary>
    internal static class CAPIAccess
    {
        /// <summary>
        /// Parameters of one access operation, passed by ref to RfidApi4Abstract.C1G2AccessOperation.
        /// The operation code says which of the parameter fields is set.
        /// </summary>
        internal class AccessOperationParams
        {
            internal bool isPerformingAccessSequence;
            /// <summary>
            /// NGEAPIAccess.C1G2AccessOperation switches on this. There a write is turned into the
            /// module's multi-word write.
            /// </summary>
            internal ACCESS_OPERATION_CODE m_AccessOperationCode;
            /// <summary>
            /// ByteOffset becomes a word pointer (offset / 2), and ByteCount becomes a word count
            /// rounded up. For example, 5 bytes at offset 4 read 3 words from word 2.
            /// </summary>
            internal TagAccess.ReadAccessParams m_ReadAccessParams;
            /// <summary>
            /// WriteData is packed two bytes to a big-endian word. For example, bytes 0x12 0x34
            /// 0x56 become the words 0x1234 and 0x5600.
            /// </summary>
            internal TagAccess.WriteAccessParams m_WriteAccessParams;
            /// <summary>
            /// Only KillPassword is used. A kill adds no access-password operation, because the
            /// password is forced to 0.
            /// </summary>
            internal TagAccess.KillAccessParams m_KillAccessParams;
            /// <summary>
            /// LockPrivilege holds one entry per Gen2 lock field, in the order kill password,
            /// access password, EPC, TID, USER.
            /// </summary>
            internal TagAccess.LockAccessParams m_LockAccessParams;
            internal TagAccess.BlockEraseAccessParams m_BlockEraseAccessParams;
            internal TagAccess.BlockPermalockAccessParams m_BlockPermalockAccessParams;
            internal TagAccess.RecommisionAccessParams m_RecommisionAccessParams;
            internal NXP.SetEASParams m_SetEASParams;
            internal NXP.ReadProtectParams m_ReadProtectParams;
            internal NXP.ResetReadProtectParams m_ResetReadProtectParams;
            internal NXP.ChangeConfigParams m_NXPChangeConfigParams;
            internal Impinj.QTReadAccessParams m_ImpinjQTReadParams;
            internal Impinj.QTWriteAccessParams m_ImpinjQTWriteParams;
            internal Fujitsu.ChangeWordLockAccessParams m_ChangeWordLockParams;
            internal Fujitsu.ChangeBlockLockAccessParams m_ChangeBlockLockParams;
            internal Fujitsu.ReadBlockLockAccessParams m_ReadBlockLockParams;
            internal Fujitsu.BurstWriteAccessParams m_BurstWriteParams;
            internal Fujitsu.BurstEraseAccessParams m_BurstEraseParams;
            internal Fujitsu.AreaReadLockAccessParams m_AreaReadLockParams;
            internal Fujitsu.AreaWriteLockAccessParams m_AreaWriteLockParams;
            internal Fujitsu.AreaWriteLockWOPasswordAccessParams m_AreaWriteLockWOPasswordParams;
            internal Fujitsu.ChangeBlockOrAreaGroupPasswordAccessParams m_ChangeBlockOrAreaGroupPasswordParams;
        }

        /// <summary>
        /// No backend carries zones, so adding one answers unsupported.
        /// </summary>
        internal static RFIDResults AddZone(IntPtr hReaderHandle, ushort zoneId, Zones.ZoneConfig zoneConfig)
        {
            return RFIDResults.RFID_API_UNSUPPORTED;
        }

        /// <summary>
        /// Like AddZone, this returns unsupported whatever handle and zone ID are passed.
        /// </summary>
        internal static RFIDResults DeleteZone(IntPtr hReaderHandle, ushort zoneId)
        {
            return RFIDResults.RFID_API_UNSUPPORTED;
        }
    }
}
