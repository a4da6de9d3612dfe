namespace rfid.api
{
    public partial class Fujitsu
    {
        #region ChangeWordLockAccessParams
        /// <summary>
        /// Parameters to the Fujitsu specific ChangeWordLock
        /// </summary>
        public class ChangeWordLockAccessParams
        {
            #region Data Members
            /// <summary>
            /// The memory bank defaults to User in the constructor.
            /// </summary>
            private MEMORY_BANK m_eMemoryBank;      // Gen2 Memory Bank (Valid for RFIC1 - Bank1 UserReadable/Writable

            private ushort m_nByteOffset;           // Start Address

            /// <summary>
            /// Only the bits whose PayloadMask bit is 1 take their value from this byte.
            /// </summary>
            private byte m_PayloadAction;           //< The lock bits to be changed of  a Block (Corresponding to mask bit 1)

            /// <summary>
            /// A set bit here marks a lock bit that is to be changed; a clear bit leaves that lock
            /// bit as it is.
            /// </summary>
            private byte m_PayloadMask;             //< Mask bit 1 shows the LOCK bit of that Memory Bank that should be changed

            private uint m_nBlockGroupPassword;     //< Access Password (32-bit) of the Tag
            #endregion

            #region Constructor

            /// <summary>
            /// Constructor for the ChangeWordLock access operation.
            /// </summary>
            public ChangeWordLockAccessParams()
            {
                m_eMemoryBank = MEMORY_BANK.MEMORY_BANK_USER; // Gen2 Memory Bank (Valid for RFIC1 - Bank1 UserReadable/Writable
                m_nByteOffset = 0;                            // Start Address
                // With the default mask 0xFF and action 0x00, every masked bit is set to 0 unless
                // the caller changes these values.
                m_PayloadAction = 0x00;                       // // bit0 = value of OW bit unlock->0/lock->1, 
                                                              // bit1 = value of RW bit read and write enable(1) , protect(0)
                                                              // bit2 = value of PD bit read enable(1),read protect(0), write enable(1)/protect(0)
                m_PayloadMask = 0xFF;                         // Mask bit 1 shows the LOCK bit that of a Memory Bank should be changed
                // The password defaults to 0 and is passed on unchanged unless the caller sets it.
                m_nBlockGroupPassword = 0;                    // Access Password (32-bit) of the Tag
            }
            #endregion

            #region Properties

            /// <summary>
            /// Gets or sets MemoryBank value
            /// </summary>
            public MEMORY_BANK MemoryBank
            {
                set { m_eMemoryBank = value; }
                get { return m_eMemoryBank; }
            }

            /// <summary>
            /// Gets or sets ByteOffset value
            /// </summary>
            public ushort ByteOffset
            {
                set { m_nByteOffset = value; }
                get { return m_nByteOffset; }
            }

            /// <summary>
            /// Gets or sets PayloadAction value
            /// </summary>
            public byte PayloadAction
            {
                set { m_PayloadAction = value; }
                get { return m_PayloadAction; }
            }

            /// <summary>
            /// Gets or sets PayloadMask value
            /// </summary>
            public byte PayloadMask
            {
                set { m_PayloadMask = value; }
                get { return m_PayloadMask; }
            }

            /// <summary>
            /// Gets or sets BlockGroupPassword value
            /// </summary>
            public uint BlockGroupPassword
            {
                set { m_nBlockGroupPassword = value; }
                get { return m_nBlockGroupPassword; }
            }           
            #endregion
        }
        #endregion
        #region ChangeBlockLockAccessParams

        /// <summary>
        /// Parameters to the Fujitsu specific ChangeBlockLock
        /// </summary>
        public class ChangeBlockLockAccessParams
        {
            #region Data Members
            private byte m_nBlockGroupOffset;           // The Block Group Offset for which the block lock operation is perfomed

            /// <summary>
            /// This mask is 16 bits wide, while the ChangeWordLock mask is only 8.
            /// </summary>
            private ushort m_PayloadMask;               //Mask bit shows the Read and Write Lock bits of the Block Group that should be changed

            /// <summary>
            /// Only the bits whose PayloadMask bit is 1 take their value from this field.
            /// </summary>
            private ushort m_PayloadAction;             //The lock bits to be changed of  a Block (Corresponding to mask bit 1)

            private uint m_nBlockGroupPassword;     //< Access Password (32-bit) of the Tag

            #endregion

            #region Constructor
            /// <summary>
            /// Constructor for the ChangeBlockLock access operation.
            /// </summary>
            public ChangeBlockLockAccessParams()
            {
                m_nBlockGroupOffset = 0;                // The Block Group Offset for which the block lock operation is perfomed
                // The default mask 0xFFFF selects all sixteen lock bits.
                m_PayloadMask = 0xFFFF;                 //Mask bit shows the Read and Write Lock bits of the Block Group that should be changed
                // With the all-ones default mask, this all-zero action sets every selected bit to
                // 0 unless the caller changes it.
                m_PayloadAction = 0x0000;               // Selects the Lock or Unlock state for the selected block.  1=Lock, 0=Unlock
                m_nBlockGroupPassword = 0;  //Access Password (32-bit) of the Tag
            }
            #endregion

            #region Properties

            /// <summary>
            /// Gets or sets BlockGroupOffset value
            /// </summary>
            public byte BlockGroupOffset
            {
                set { m_nBlockGroupOffset = value; }
                get { return m_nBlockGroupOffset; }
            }

            /// <summary>
            /// Gets or sets PayloadMask value
            /// </summary>
            public ushort PayloadMask
            {
                set { m_PayloadMask = value; }
                get { return m_PayloadMask; }
            }

            /// <summary>
            /// Gets or sets PayloadAction value
            /// </summary>
            public ushort PayloadAction
            {
                set { m_PayloadAction = value; }
                get { return m_PayloadAction; }
            }

            /// <summary>
            /// Gets or sets BlockGroupPassword value
            /// </summary>
            public uint BlockGroupPassword
            {
                set { m_nBlockGroupPassword = value; }
                get { return m_nBlockGroupPassword; }
            }          

            #endregion
        }
        #endregion
        #region ReadBlockLockAccessParams
        /// <summary>
        /// Parameters to the Fujitsu specific ReadBlockLock 
        /// </summary>
        public class ReadBlockLockAccessParams
        {
            #region Data Members
            /// <summary>
            /// A byte, so the offset can only be from 0 to 255.
            /// </summary>
            private byte m_nBlockGroupOffset; //< The Block Group Offset for which the Read block lock
            #endregion

            #region Constructor

            /// <summary>
            /// Constructor for the ReadBlockLock access operation.
            /// </summary>
            public ReadBlockLockAccessParams()
            {
                m_nBlockGroupOffset = 0;              // The Block Group Offset for which the Read block lock
            }
            #endregion

            #region Properties
            /// <summary>
            /// Gets or sets BlockGroupOffset value
            /// </summary>
            public byte BlockGroupOffset
            {
                set { m_nBlockGroupOffset = value; }
                get { return m_nBlockGroupOffset; }
            }

            #endregion

        }
        #endregion

        #region BurstWriteAccessParams
        /// <summary>
        /// Parameters to the Fujitsu specific BurstWrite 
        /// </summary>
        public class BurstWriteAccessParams
        {
            #region Data Members
            private MEMORY_BANK m_eMemoryBank;      // Gen2 Memory Bank (Valid for RFIC1 - Bank 1 data is User Readable/Writable)
            /// <summary>
            /// This is a byte address, not a word or block address.
            /// </summary>
            private ushort m_nByteOffset;           // Start BurstWrite byte address (this field is added for Fujitsu Sensetag interface.
            // To perfrom BurstWrite operation, after opening Sensetag stream mode, the wrapper calls RFID_Tag_BurstWrite() API. API internally adds burst write finction code 
            // 0xFB prior to passing down it to the firmware. In the burst write operation, for the block-oriented memory, the LSB 3 bits of start block address is always 0. 
            // Thus, Fujitsu specific interface is designed to be capable of accessing the tag memory by byte-oriented address although the memory structure is block-oriented. 
            // So, burst write user data about every one
            // word region while avoiding to overwrite memory data of left and right adjacent 1 byte.

            private byte[] m_BurstWriteData;		//< Data to be written starting at NsiOffset

            /// <summary>
            /// This count is separate from the array and is never synced to BurstWriteData.Length
            /// in this class, so the caller has to keep the two in step.
            /// </summary>
            private ushort m_nBurstWriteDataLength; //length of the data to be written. This is number of bytes

            private uint m_nAccessPassword;         //< Access Password (32-bit) of the Tag
            #endregion
            #region Constructor

            /// <summary>
            /// Constructor for the BurstWrite access operation.
            /// </summary>
            public BurstWriteAccessParams()
            {
                m_eMemoryBank = MEMORY_BANK.MEMORY_BANK_USER;     // Gen2 Memory Bank (Valid for RFIC1 - Bank 1 data is User Readable/Writable)
                // Data starts out null, so BurstWriteWait and BurstWriteEvent throw if it is never
                // set.
                m_BurstWriteData = null;                          //Data to be written
                // Starts at zero, so BurstWriteEvent throws unless the caller sets a length.
                m_nBurstWriteDataLength = 0;                      //length of the data to be written
                m_nAccessPassword = 0;                            // Access Password (32-bit) of the Tag
                m_nByteOffset = 0;                                // Start BurstWrite byte address (this field is added for Fujitsu Sensetag interface.
                                                                  // To perfrom BurstWrite operation, after opening Sensetag stream mode, the wrapper calls RFID_Tag_BurstWrite() API. API internally adds burst write finction code 
                                                                  // 0xFB prior to passing down it to the firmware. In the burst write operation, for the block-oriented memory, the LSB 3 bits of start block address is always 0. 
                                                                  // Thus, Fujitsu specific interface is designed to be capable of accessing the tag memory by byte-oriented address although the memory structure is block-oriented. 
                                                                  // So, burst write user data about every one
                                                                  // word region while avoiding to overwrite memory data of left and right adjacent 1 byte.
            }
            #endregion

            #region Properties

            /// <summary>
            /// Gets or sets MemoryBank value
            /// </summary>
            public MEMORY_BANK MemoryBank
            {
                set { m_eMemoryBank = value; }
                get { return m_eMemoryBank; }
            }

            /// <summary>
            /// Gets or sets ByteOffset value
            /// </summary>
            public ushort ByteOffset
            {
                set { m_nByteOffset = value; }
                get { return m_nByteOffset; }
            }

            /// <summary>
            /// Gets or sets BurstWriteData value
            /// </summary>
            public byte[] BurstWriteData
            {
                set { m_BurstWriteData = value; }
                get { return m_BurstWriteData; }
            }

            /// <summary>
            /// Gets or sets BurstWriteDataLength value
            /// </summary>
            public ushort BurstWriteDataLength 
            {
                set { m_nBurstWriteDataLength = value; }
                get { return m_nBurstWriteDataLength; }
            }

            /// <summary>
            /// Gets or sets AccessPassword value
            /// </summary>
            public uint AccessPassword
            {
                set { m_nAccessPassword = value; }
                get { return m_nAccessPassword; }
            }

            #endregion
        }
        #endregion

        #region BurstEraseAccessParams
        /// <summary>
        /// Parameters to the Fujitsu specific BurstErase 
        /// </summary>
        public class BurstEraseAccessParams
        {
            #region Data Members
            private MEMORY_BANK m_eMemoryBank;      // Gen2 Memory Bank (Valid for RFIC1 - Bank1 data is User Readable/Writable)
            /// <summary>
            /// This is a byte address, not a word or block address.
            /// </summary>
            private ushort m_nByteOffset;           // Start BurstErase byte address (this field is added for Fujitsu Sensetag interface.
            // To perfrom BurstErase operation, after opening Sensetag stream mode, the wrapper calls RFID_Tag_BurstErase() API. API internally adds burst write finction code 
            // 0xFB prior to passing down it to the firmware. In the burst write operation, for the block-oriented memory, the LSB 3 bits of start block address is always 0. 
            // Thus, Fujitsu specific interface is designed to be capable of accessing the tag memory by byte-oriented address although the memory structure is block-oriented. 
            // So, burst write user data about every one
            // word region while avoiding to overwrite memory data of left and right adjacent 1 byte.
            private ushort m_nBurstEraseLength;     //length of the data to be erased. This is number of bytes
            private uint m_nAccessPassword;         //< Access Password (32-bit) of the Tag
            #endregion
            #region Constructor

            /// <summary>
            /// Constructor for the BurstErase access operation.
            /// </summary>
            public BurstEraseAccessParams()
            {
                m_nByteOffset = 0;                   // Start BurstErase byte address (this field is added for Fujitsu Sensetag interface.
                                                     // To perfrom BurstErase operation, after opening Sensetag stream mode, the wrapper calls RFID_Tag_BurstErase() API. API internally adds burst write finction code 
                                                     // 0xFB prior to passing down it to the firmware. In the burst write operation, for the block-oriented memory, the LSB 3 bits of start block address is always 0. 
                                                     // Thus, Fujitsu specific interface is designed to be capable of accessing the tag memory by byte-oriented address although the memory structure is block-oriented. 
                                                     // So, burst write user data about every one
                                                     // word region while avoiding to overwrite memory data of left and right adjacent 1 byte.
                m_eMemoryBank = MEMORY_BANK.MEMORY_BANK_USER;     // Gen2 Memory Bank (Valid for RFIC1 - Bank1 data is User Readable/Writable)
                // Starts at zero; no call in this class checks it, so a zero length reaches the
                // reader as it is.
                m_nBurstEraseLength = 0;                          //length of the data to be erased. This is number of bytes
                m_nAccessPassword = 0;                            // Access Password (32-bit) of the Tag
            }
            #endregion

            #region Properties

            /// <summary>
            /// Gets or sets MemoryBank value
            /// </summary>
            public MEMORY_BANK MemoryBank
            {
                set { m_eMemoryBank = value; }
                get { return m_eMemoryBank; }
            }

            /// <summary>
            /// Gets or sets ByteOffset value
            /// </summary>
            public ushort ByteOffset
            {
                set { m_nByteOffset = value; }
                get { return m_nByteOffset; }
            }

            /// <summary>
            /// Gets or sets BurstEraseLength value
            /// </summary>
            public ushort BurstEraseLength
            {
                set { m_nBurstEraseLength = value; }
                get { return m_nBurstEraseLength; }
            }

            /// <summary>
            /// Gets or sets AccessPassword value
            /// </summary>
            public uint AccessPassword
            {
                set { m_nAccessPassword = value; }
                get { return m_nAccessPassword; }
            }

            #endregion

        }
        #endregion

        #region AreaReadLockAccessParams
        /// <summary>
        /// Parameters to the Fujitsu specific AreaReadLock 
        /// </summary>
        public class AreaReadLockAccessParams
        {
            #region Data Members
            /// <summary>
            /// A byte, so the offset can only be from 0 to 255.
            /// </summary>
            private byte m_nAreaGroupOffset;        // The Area Group Offset for which the block lock operation is perfomed

            private ushort m_PayloadMask;           //Mask bit shows the Read and Write Lock bits of the Area Group that should be changed

            private ushort m_PayloadAction;         // The lock bits to be changed of  an Area (Corresponding to mask bit 1)

            private uint m_nAreaGroupPassword;  //< Access Password (32-bit) of the Tag
            #endregion

            #region Constructor

            /// <summary>
            /// Constructor for the AreaReadLock access operation.
            /// </summary>
            public AreaReadLockAccessParams()
            {
                m_nAreaGroupOffset = 0;                   // The Area Group Offset for which the block lock operation is perfomed
                // The default mask 0xFFFF selects every read and write lock bit of the area group.
                m_PayloadMask = 0xFFFF;                   //Mask bit shows the Read and Write Lock bits of the Area Group that should be changed
                // With the all-ones default mask, this all-zero action sets every selected bit to
                // 0 unless the caller changes it.
                m_PayloadAction = 0x0000;                 // TSelects the Lock or Unlock state for the selected block.  1=Lock, 0=Unlock
                m_nAreaGroupPassword = 0;                 // Area Group Password (32-bit) of the Tag
            }
            #endregion

            #region Properties

            /// <summary>
            /// Gets or sets AreaGroupOffset value
            /// </summary>
            public byte AreaGroupOffset
            {
                set { m_nAreaGroupOffset = value; }
                get { return m_nAreaGroupOffset; }
            }

            /// <summary>
            /// Gets or sets PayloadAction value
            /// </summary>
            public ushort PayloadAction
            {
                set { m_PayloadAction = value; }
                get { return m_PayloadAction; }
            }

            /// <summary>
            /// Gets or sets PayloadMask value
            /// </summary>
            public ushort PayloadMask
            {
                set { m_PayloadMask = value; }
                get { return m_PayloadMask; }
            }

            /// <summary>
            /// Gets or sets AreaGroupPassword value
            /// </summary>
            public uint AreaGroupPassword
            {
                set { m_nAreaGroupPassword = value; }
                get { return m_nAreaGroupPassword; }
            }

            #endregion

        }
        #endregion

        #region AreaWriteLockAccessParams
        /// <summary>
        /// Parameters to the Fujitsu specific AreaWriteLock 
        /// </summary>
        public class AreaWriteLockAccessParams
        {
            #region Data Members
            private byte m_nAreaGroupOffset;    // The Area Group Offset for which the block lock operation is perfomed
            /// <summary>
            /// Only the bits set here are changed by the PayloadAction value.
            /// </summary>
            private ushort m_PayloadMask;       // Mask bit shows the Read and Write Lock bits of the Area Group that should be changed

            private ushort m_PayloadAction;     // The lock bits to be changed of  an Area (Corresponding to mask bit 1)
            private uint m_nAreaGroupPassword;  //< Access Password (32-bit) of the Tag
            #endregion

            #region Constructor

            /// <summary>
            /// Default constructor for the AreaWriteLock access operation.
            /// </summary>
            public AreaWriteLockAccessParams()
            {
                m_nAreaGroupOffset = 0;                 // The Area Group Offset for which the block lock operation is perfomed
                // The default mask selects every lock bit of the area group.
                m_PayloadMask = 0xFFFF;                 //Mask bit shows the Read and Write Lock bits of the Area Group that should be changed
                // Together with the all-ones mask, the zero default sets every selected bit to 0.
                m_PayloadAction = 0x0000;               //< The lock bits to be changed of  an Area (Corresponding to mask bit 1)
                m_nAreaGroupPassword = 0;               // Access Password (32-bit) of the Tag
            }
            #endregion

            #region Properties

            /// <summary>
            /// Gets or sets AreaGroupOffset value
            /// </summary>
            public byte AreaGroupOffset
            {
                set { m_nAreaGroupOffset = value; }
                get { return m_nAreaGroupOffset; }
            }

            /// <summary>
            /// Gets or sets PayloadAction value
            /// </summary>
            public ushort PayloadAction
            {
                set { m_PayloadAction = value; }
                get { return m_PayloadAction; }
            }

            /// <summary>
            /// Gets or sets PayloadMask value
            /// </summary>
            public ushort PayloadMask
            {
                set { m_PayloadMask = value; }
                get { return m_PayloadMask; }
            }

            /// <summary>
            /// Gets or sets AreaGroupPassword value
            /// </summary>
            public uint AreaGroupPassword
            {
                set { m_nAreaGroupPassword = value; }
                get { return m_nAreaGroupPassword; }
            }

            #endregion
        }
        #endregion

        #region AreaWriteLockWOPasswordAccessParams
        /// <summary>
        /// Parameters to the Fujitsu specific AreaWriteLockWOPassword 
        /// </summary>
        public class AreaWriteLockWOPasswordAccessParams
        {
            #region Data Members
            private byte m_nAreaGroupOffset;        // The Area Group Offset for which the block lock operation is perfomed
            /// <summary>
            /// This type has no mask and no password field; the action value alone describes the
            /// change.
            /// </summary>
            private ushort m_PayloadAction;         // The lock bits to be changed of  an Area (Corresponding to mask bit 1)

            #endregion

            #region Constructor

            /// <summary>
            /// Default constructor for the AreaWriteLockWOPassword access operation.
            /// </summary>
            public AreaWriteLockWOPasswordAccessParams()
            {
                m_nAreaGroupOffset = 0;                 // The Area Group Offset for which the block lock operation is perfomed
                // The default action is all zero bits unless the caller sets it.
                m_PayloadAction = 0x0000;               // PayloadAction is the action bits for which bits of lock specifier words have to be changed
                                                        // PayLoadAction will be AND'd with the current value and get written to the lock specifier

            }
            #endregion

            #region Properties

            /// <summary>
            /// Gets or sets the Area Group Offset for which the write lock operation is perfomed
            /// </summary>
            public byte AreaGroupOffset
            {
                set { m_nAreaGroupOffset = value; }
                get { return m_nAreaGroupOffset; }
            }

            /// <summary>
            /// Gets or sets PayloadAction value
            /// </summary>
            public ushort PayloadAction
            {
                set { m_PayloadAction = value; }
                get { return m_PayloadAction; }
            }

            #endregion
        }
        #endregion

        #region ChangeBlockOrAreaGroupPasswordAccessParams
        /// <summary>
        /// Parameters to the Fujitsu specific ChangeBlockOrAreaGroupPassword 
        /// </summary>
        public class ChangeBlockOrAreaGroupPasswordAccessParams
        {
            #region Data Members
            /// <summary>
            /// A byte, so the offset can only be from 0 to 255; the same field is used for a block
            /// group or an area group.
            /// </summary>
            private byte m_nBlockOrAreaGroupOffset; // The Area Group Offset for which the block lock operation is perfomed
            private uint m_nCurrentPassword;        // Current password provided.
            private uint m_nNewPassword;            // New password to be set.
            #endregion  
            #region Constructor

            /// <summary>
            /// Default constructor for the ChangeBlockOrAreaGroupPassword access operation.
            /// </summary>
            public ChangeBlockOrAreaGroupPasswordAccessParams()
            {
                m_nBlockOrAreaGroupOffset = 0;               // The Area Group Offset for which the block lock operation is perfomed
                // The current and new passwords both default to 0, so unless the caller sets them
                // the request sends zero for both.
                m_nCurrentPassword = 0x0000;                 // The current password
                m_nNewPassword = 0;                          // The New password
            }
            #endregion

            #region Properties


            /// <summary>
            /// Gets or sets Area Group Offset for which the block lock operation is perfomed
            /// </summary>
            public byte BlockOrAreaGroupOffset
            {
                set { m_nBlockOrAreaGroupOffset = value; }
                get { return m_nBlockOrAreaGroupOffset; }
            }

            /// <summary>
            /// Gets or sets the current password provided.
            /// </summary>
            public uint CurrentPassword
            {
                set { m_nCurrentPassword = value; }
                get { return m_nCurrentPassword; }
            }

            /// <summary>
            /// Gets or sets the new password to be set
            /// </summary>
            public uint NewPassword
            {
                set { m_nNewPassword = value; }
                get { return m_nNewPassword; }
            }

            #endregion

        }
        }/*end-of-class-Fujitsu*/
        #endregion
}/*end-of-namespace-rfid.api*/
