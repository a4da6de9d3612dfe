using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Zebra.NGE.API;

namespace rfid.api
{
    /// <summary>
    /// Tag access: read, write, lock and kill as the module's access operations, run on the olio
    /// of antenna 1 for one olio loop. A tag ID selects its tag with a select operation on the EPC
    /// bank, the olio's Query taking the tags with SL asserted, and the call waits for the result,
    /// taken from the module's tag queue (which it empties); an access filter becomes the module's
    /// access criteria and the run ends by itself with the ACCESS_STOP event, its results left in
    /// the tag queue for GetReadTags.
    /// </summary>
    internal partial class NGEAPIAccess
    {
        /// <summary>
        /// Module slots used by an access run: the access-password operation, the operation
        /// itself, its access criteria and the select of a tag ID.
        /// </summary>
        private const int PasswordAccessOpIndex = 0;
        private const int AccessOpIndex = 1;
        private const byte AccessCriteriaIndex = 0;
        private const uint EpcSelectIndex = Parameters.MAX_SELECT_OPS - 1;

        /// <summary>
        /// Bit address of the EPC in the EPC bank (after StoredCRC and PC).
        /// </summary>
        private const ushort EpcBitPointer = 32;

        /// <summary>
        /// A run not ended after this long is stopped.
        /// </summary>
        private const int AccessRunTimeoutMs = 5000;
        private const int AccessPollMs = 10;

        /// <summary>
        /// The end of the last access run: the module's summary handled and the olio restored.
        /// </summary>
        private Task m_AccessRun = Task.CompletedTask;

        internal override RFIDResults C1G2AccessOperation(IntPtr hReaderHandle, string tagID, ref CAPIAccess.AccessOperationParams accessOperationParams, AccessFilter accessFilter, AntennaInfo antennaInfo, TriggerInfo triggerInfo, ref TagData tagData, IntPtr reserved1, bool isUTCClockSupported, IntPtr reserved2)
        {
            NGEApi module = Module;
            if (module == null)
            {
                return Fail(new InvalidOperationException("Not connected to " + m_sComport));
            }
            AccessOperations operation = new AccessOperations();
            uint password;
            int memoryBank = (int)MEMORY_BANK.MEMORY_BANK_RESERVED;
            uint byteOffset = 0;
            ACCESS_OPERATION_CODE code = accessOperationParams.m_AccessOperationCode;
            switch (code)
            {
                case ACCESS_OPERATION_CODE.ACCESS_OPERATION_READ:
                    {
                        TagAccess.ReadAccessParams read = accessOperationParams.m_ReadAccessParams;
                        password = read.AccessPassword;
                        memoryBank = (int)read.MemoryBank;
                        byteOffset = read.ByteOffset;
                        operation.AccessOpType = (byte)ACCESS_TAG_CMD.TAG_ACCESS_READ;
                        operation.ReadStruct.membank = (byte)read.MemoryBank;
                        operation.ReadStruct.wordPointer = (ushort)(read.ByteOffset / 2);
                        operation.ReadStruct.wordCount = (byte)((read.ByteCount + 1) / 2);
                        operation.ReadStruct.wordCountExpected = operation.ReadStruct.wordCount;
                        break;
                    }
                case ACCESS_OPERATION_CODE.ACCESS_OPERATION_WRITE:
                    {
                        // Written as the module's multi-word write, one word per two bytes; an odd
                        // last byte is padded with zero.
                        TagAccess.WriteAccessParams write = accessOperationParams.m_WriteAccessParams;
                        password = write.AccessPassword;
                        memoryBank = (int)write.MemoryBank;
                        byteOffset = write.ByteOffset;
                        code = ACCESS_OPERATION_CODE.ACCESS_OPERATION_MULTI_WORD_WRITE;
                        operation.AccessOpType = (byte)ACCESS_TAG_CMD.TAG_ACCESS_MULTIWORDWRITE;
                        operation.multiWordWriteStruct.membank = (byte)write.MemoryBank;
                        operation.multiWordWriteStruct.wordPointer = (ushort)(write.ByteOffset / 2);
                        operation.multiWordWriteStruct.wordCount = (byte)((write.WriteDataLength + 1) / 2);
                        for (int i = 0; i < write.WriteDataLength; i += 2)
                        {
                            byte low = i + 1 < write.WriteDataLength ? write.WriteData[i + 1] : (byte)0;
                            operation.multiWordWriteStruct.data.Add((ushort)(write.WriteData[i] << 8 | low));
                        }
                        break;
                    }
                case ACCESS_OPERATION_CODE.ACCESS_OPERATION_LOCK:
                    {
                        TagAccess.LockAccessParams lockParams = accessOperationParams.m_LockAccessParams;
                        password = lockParams.AccessPassword;
                        operation.AccessOpType = (byte)ACCESS_TAG_CMD.TAG_ACCESS_LOCK;
                        operation.lockStruct.maskAction = LockMaskAction(lockParams.LockPrivilege);
                        break;
                    }
                case ACCESS_OPERATION_CODE.ACCESS_OPERATION_KILL:
                    password = 0;
                    operation.AccessOpType = (byte)ACCESS_TAG_CMD.TAG_ACCESS_KILL;
                    operation.killStruct.password = accessOperationParams.m_KillAccessParams.KillPassword;
                    break;
                default:
                    return Unsupported;
            }
            operation.Enabled = 1;
            operation.AccessCriteriaIdx = AccessCriteriaIndex;
            bool byTagID = !string.IsNullOrEmpty(tagID);

            m_AccessRun.Wait();
            ushort olioIndex;
            Olio saved = new Olio();
            int savedQuerySel = -1;
            try
            {
                ulong accessOpsBitMask = 1UL << AccessOpIndex;
                if (password != 0)
                {
                    AccessOperations open = new AccessOperations();
                    open.Enabled = 1;
                    open.AccessOpType = (byte)ACCESS_TAG_CMD.TAG_ACCESS_OPEN;
                    open.accessStruct.password = password;
                    open.AccessCriteriaIdx = AccessCriteriaIndex;
                    module.Commands.NGE_setParam((ushort)(NGEConstants.NGE_PARAM_BASE_ACCESSOP_CONFIGDATA + PasswordAccessOpIndex), open);
                    accessOpsBitMask |= 1UL << PasswordAccessOpIndex;
                }
                module.Commands.NGE_setParam((ushort)(NGEConstants.NGE_PARAM_BASE_ACCESSOP_CONFIGDATA + AccessOpIndex), operation);
                module.Commands.NGE_setParam((ushort)(NGEConstants.NGE_PARAM_BASE_ACCESSOP_CRITERIADATA + AccessCriteriaIndex), Criteria(byTagID ? null : accessFilter));

                olioIndex = OlioOfAntenna(1);
                module.Params.Olio.Get(olioIndex, saved);
                uint selectOpsBitMask = saved.selectOpsBitMask;
                if (byTagID)
                {
                    List<byte> epc = new List<byte>();
                    for (int i = 0; i < tagID.Length; i += 2)
                    {
                        epc.Add(Convert.ToByte(tagID.Substring(i, 2), 16));
                    }
                    // Action 0: the tag with this EPC gets SL, every other tag loses it.
                    module.Params.SelectOPs.Set(EpcSelectIndex, NGEConstants.NGE_API_LINK_SELECTION_DEFAULT_ISO18K, SelectTargetSL, 0,
                        (byte)MEMORY_BANK.MEMORY_BANK_EPC, EpcBitPointer, (byte)(epc.Count * 8), 0, epc);
                    selectOpsBitMask = 1u << (int)EpcSelectIndex;
                    savedQuerySel = SetQuerySel(module, saved.invParamIdx, QuerySelSLAsserted);
                }
                module.Params.Olio.Set(olioIndex, new Olio(1, saved.virtTxAnt, saved.virtRxAnt, saved.stopCondType, saved.stopCondValue,
                    saved.txPwr, selectOpsBitMask, saved.invParamIdx, accessOpsBitMask, saved.LPIdx));
                // One olio loop: every tag is accessed once and the run ends by itself.
                module.Params.PerRadio.Set(0, 1, 0, 0, 0, 0);

                module.AccessOperationType = (int)code;
                module.SelectedMemoryBankAccessOperation = memoryBank;
                module.MemoryBankOffSet = byteOffset;
                // The password operation's result counts too (sequence id 0).
                module.ExpectedAccessPackets = password != 0 ? 2 : 1;
                module.IsInventoryOperation = false;
                module.IsAccessOperation = true;
                module.Commands.NGE_start();
            }
            catch (Exception ex)
            {
                module.IsAccessOperation = false;
                module.ExpectedAccessPackets = 0;
                return Fail(ex);
            }
            m_AccessRun = Task.Run(() => FinishAccessRun(module, olioIndex, saved, savedQuerySel));
            if (!byTagID)
            {
                return RFIDResults.RFID_API_SUCCESS;
            }

            m_AccessRun.Wait();
            List<Zebra.NGE.API.TagData> queued = module.GetTagData(int.MaxValue);
            Zebra.NGE.API.TagData result = queued == null ? null : queued.FindLast(t => string.Equals(t.TagID, tagID, StringComparison.OrdinalIgnoreCase));
            if (result == null)
            {
                return Fail(new InvalidOperationException(accessOperationParams.m_AccessOperationCode + ": tag " + tagID + " did not answer"));
            }
            if (module.SuccessCount == 0 || module.FailureCount > 0)
            {
                return Fail(new InvalidOperationException(result.ACCESS_OPERATION_STATUS + ": " + accessOperationParams.m_AccessOperationCode + " on tag " + tagID + " failed (module result " + result.AccessOptErrorCode + ")"));
            }
            if (code == ACCESS_OPERATION_CODE.ACCESS_OPERATION_READ)
            {
                tagData = ToTagData(result);
                tagData.m_eOpCode = code;
            }
            return RFIDResults.RFID_API_SUCCESS;
        }

        /// <summary>
        /// Counts of the last access run, once it has ended.
        /// </summary>
        internal override RFIDResults GetLastAccessResult(IntPtr hReaderHandle, ref uint successCount, ref uint failureCount)
        {
            NGEApi module = Module;
            if (module == null)
            {
                return Fail(new InvalidOperationException("Not connected to " + m_sComport));
            }
            m_AccessRun.Wait();
            successCount = (uint)module.SuccessCount;
            failureCount = (uint)module.FailureCount;
            return RFIDResults.RFID_API_SUCCESS;
        }

        /// <summary>
        /// Waits for the module's run summary (handled once the packet thread has cleared
        /// IsAccessOperation and ExpectedAccessPackets), stopping a run that takes too long, then
        /// puts the olio and, unless savedQuerySel is -1, its Query Sel back as they were.
        /// </summary>
        private void FinishAccessRun(NGEApi module, ushort olioIndex, Olio saved, int savedQuerySel)
        {
            Stopwatch clock = Stopwatch.StartNew();
            bool stopSent = false;
            while ((module.IsAccessOperation || module.ExpectedAccessPackets != 0) && clock.ElapsedMilliseconds < 2 * AccessRunTimeoutMs)
            {
                if (!stopSent && clock.ElapsedMilliseconds > AccessRunTimeoutMs)
                {
                    stopSent = true;
                    try { module.Commands.NGE_stop(); } catch (Exception ex) { Fail(ex); }
                }
                Thread.Sleep(AccessPollMs);
            }
            try
            {
                module.Params.Olio.Set(olioIndex, saved);
                if (savedQuerySel >= 0)
                {
                    SetQuerySel(module, saved.invParamIdx, (byte)savedQuerySel);
                }
            }
            catch (Exception ex)
            {
                Fail(ex);
            }
        }

        /// <summary>
        /// Access criteria of a filter's pattern A: the words its bits fall in, with the mask
        /// (pattern bits past the mask's bit count are compared too) and the pattern, matching.
        /// Without a filter the criteria is disabled and every tag is accessed.
        /// </summary>
        private static AccessCriteria Criteria(AccessFilter accessFilter)
        {
            AccessCriteria criteria = new AccessCriteria();
            if (accessFilter == null || accessFilter.TagPatternA == null)
            {
                return criteria;
            }
            TagPatternBase pattern = accessFilter.TagPatternA;
            uint bits = pattern.TagPatternBitCount;
            CriteriaFilter filter = new CriteriaFilter();
            filter.Membank = (byte)pattern.MemoryBank;
            filter.WordPointer = (ushort)(pattern.BitOffset / 16);
            filter.WordCount = (byte)(bits == 0 ? 0 : (pattern.BitOffset + bits - 1) / 16 - filter.WordPointer + 1);
            for (int w = 0; w < filter.WordCount; w++)
            {
                filter.Mask.Add(0);
                filter.BitPattern.Add(0);
            }
            for (int i = 0; i < bits; i++)
            {
                uint bit = pattern.BitOffset + (uint)i;
                int word = (int)(bit / 16) - filter.WordPointer;
                int shift = 15 - (int)(bit % 16);
                bool masked = i >= pattern.TagMaskBitCount || (pattern.TagMask[i / 8] & (0x80 >> (i % 8))) != 0;
                if (masked)
                {
                    filter.Mask[word] |= (ushort)(1 << shift);
                    if ((pattern.TagPattern[i / 8] & (0x80 >> (i % 8))) != 0)
                    {
                        filter.BitPattern[word] |= (ushort)(1 << shift);
                    }
                }
            }
            filter.Match_NonMatch = 1;
            criteria.Enabled = 1;
            criteria.Filter1 = filter;
            return criteria;
        }

        /// <summary>
        /// Gen2 lock payload: mask in bits 19-10 and action in bits 9-0, two bits per field (kill
        /// password, access password, EPC, TID, USER from the top), password-lock then permalock.
        /// </summary>
        private static uint LockMaskAction(LOCK_PRIVILEGE[] privileges)
        {
            uint mask = 0;
            uint action = 0;
            for (int field = 0; field < privileges.Length; field++)
            {
                int shift = 8 - 2 * field;
                uint bits;
                switch (privileges[field])
                {
                    case LOCK_PRIVILEGE.LOCK_PRIVILEGE_READ_WRITE: bits = 2; break;
                    case LOCK_PRIVILEGE.LOCK_PRIVILEGE_PERMA_LOCK: bits = 3; break;
                    case LOCK_PRIVILEGE.LOCK_PRIVILEGE_PERMA_UNLOCK: bits = 1; break;
                    case LOCK_PRIVILEGE.LOCK_PRIVILEGE_UNLOCK: bits = 0; break;
                    default: continue;
                }
                mask |= 3u << shift;
                action |= bits << shift;
            }
            return mask << 10 | action;
        }
    }
}
