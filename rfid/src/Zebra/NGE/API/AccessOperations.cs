/*
 * Holds one access operation parameter as public fields. AccessOpType names the operation, and the
 * body object of that type holds its data; nothing here links the two, so the other bodies keep
 * their defaults. Every body is created with the object, so none starts null, and each instance
 * allocates all twenty-three of them.
 */
using System;

namespace Zebra.NGE.API
{
    /// <summary>
    /// One access operation parameter: the operation type, the body for that type, the access
    /// criteria index and the stop count. Every body object exists from construction.
    /// </summary>
    public class AccessOperations
    {
        public byte Enabled;
        /// <summary>
        /// Takes the byte value of an ACCESS_TAG_CMD member; a new instance holds 0, which is
        /// TAG_ACCESS_OP_NONE.
        /// </summary>
        public byte AccessOpType;
        /// <summary>
        /// An index to an access criteria entry kept elsewhere, not the criteria itself.
        /// </summary>
        public byte AccessCriteriaIdx;
        public ushort AccessStopCount;

        public Read ReadStruct = new Read();
        public Write writeStruct = new Write();
        public Kill killStruct = new Kill();
        public Lock lockStruct = new Lock();
        public Access accessStruct = new Access();
        public BlockWrite blockWriteStruct = new BlockWrite();
        public MultiWordWrite multiWordWriteStruct = new MultiWordWrite();
        public BlockErase blockEraseStruct = new BlockErase();
        public BlockPermLock blockPermaLockStruct = new BlockPermLock();
        public Authenticate authenticateStruct = new Authenticate();
        public ReadBuffer readBufferStruct = new ReadBuffer();
        public Untraceable untraceableStruct = new Untraceable();
        public Crypto10 crypto10Struct = new Crypto10();
        public NxpChangeConfigs NXPChangeConfigStruct = new NxpChangeConfigs();
        public NxpResetReadProtect NXPResetReadProtectStruct = new NxpResetReadProtect();
        public NxpChangeEAs NXPChangeEASStruct = new NxpChangeEAs();
        public ImpinjQts ImpinjQTStruct = new ImpinjQts();
        public FujitsuChgWordLock FujitsuChgWordLockStruct = new FujitsuChgWordLock();
        public FujitsuChgBlockLock FujitsuChgBlockLockStruct = new FujitsuChgBlockLock();
        public FujitsuReadBlockLock FujitsuReadBlockLockStruct = new FujitsuReadBlockLock();
        public FujitsuChgBlockGrpPwd FujitsuChgBlockGrpPwdStruct = new FujitsuChgBlockGrpPwd();
        public FujitsuBurstWrite FujitsuBurstWriteStruct = new FujitsuBurstWrite();
        public FujitsuBurstErase FujitsuBurstEraseStruct = new FujitsuBurstErase();
    }
}
