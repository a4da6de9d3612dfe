using System;
using System.Text;
namespace rfid.api
{
    /// <summary>
    /// Wraps the Impinj QT read and write operations. The handle, data pointer and API instance are
    /// assigned by the owner after construction.
    /// </summary>
    public class Impinj
    {
        internal IntPtr m_hReaderHandle;
        internal IntPtr m_pTagDataStruct;
        internal bool m_IsUTCClockSupported;
        /// <summary>
        /// The constructor does not set this field, so it is null until the owner assigns it. Any
        /// operation called before then fails when it dereferences it.
        /// </summary>
        internal RfidApi4Abstract m_rfidApi4Abstract;

        /// <summary>
        /// Constructor function for Impinj Class of objects.
        /// </summary>
        public Impinj()
        {
            // The handle and pointer start as zero, and the UTC flag starts as false. They stay
            // that way until the owning reader fills them in.
            m_hReaderHandle = IntPtr.Zero;
            m_pTagDataStruct = IntPtr.Zero;
            m_IsUTCClockSupported = false;
        }
        /// <summary>
        /// This API executes the QT blocks Read operation on a given tag.
        /// </summary>
        /// <remarks>
        /// Access operations in wait mode are synchronous. Execution of these operations completes 
        /// when the out parameters are filled and application threads are released.
        /// </remarks>
        /// <param name="tagID"> The tag ID of the tag on which the operation is to be performed.
        /// </param>
        /// <param name="qtReadAccessParams"> Paramaters for Impinj QT Read access operation </param>
        /// <param name="antennaInfo">
        /// Contains antenna IDs and power and the air protocol specific inventory parameters
        ///  </param>
        /// <exception cref="InvalidUsageException">
        /// Thrown when a parameter is invalid. Look at the error details.
        /// </exception>
        /// <exception cref="OperationFailureException">
        /// Thrown when an error occurs while performing operation. Look at the error status.
        /// </exception>
        /// <returns>
        /// QT block data
        /// </returns>
        public TagData QTReadWait(string tagID,
                                                QTReadAccessParams qtReadAccessParams,
                                                AntennaInfo antennaInfo)
        {
            TagData tagData = null;

            // The tag ID checks run in the same order as in the NXP wait methods: null, empty,
            // then odd length.
            if (tagID == null)
                throw new InvalidUsageException("QTReadWait - tagID",
                                                 Resources.GetString("ERROR_PARAMETER_NULL"));
            if (tagID.Length == 0)
                throw new InvalidUsageException("QTReadWait - tagID is empty",
                                                 Resources.GetString("ERROR_PARAMETER_EMPTY"));
            // The ID has to have an even length so that it splits into whole bytes. For example,
            // "E200" passes and "E20" throws.
            if (tagID.Length % 2 != 0)
                throw new InvalidUsageException("QTReadWait - tagID is Invalid",
                                                 Resources.GetString("ERROR_PARAMETER_LENGTH_INVALID"));
            if (qtReadAccessParams == null)
                throw new InvalidUsageException("QTReadWait - qtReadAccessParams",
                                                 Resources.GetString("ERROR_PARAMETER_NULL"));

            // The object is created before the call because the native layer fills the QT result
            // into it by ref.
            tagData = new TagData();

            CAPIAccess.AccessOperationParams accessOpParams = new CAPIAccess.AccessOperationParams();

            accessOpParams.m_AccessOperationCode =  ACCESS_OPERATION_CODE.ACCESS_OPERATION_IMPINJ_QT_READ;
            accessOpParams.m_ImpinjQTReadParams = qtReadAccessParams;

            // m_pTagDataStruct is passed so that the QT block data can be returned. QTWriteWait
            // passes IntPtr.Zero at the same position because it returns nothing.
            RFIDResults ret = this.m_rfidApi4Abstract.C1G2AccessOperation(
                                                                        this.m_hReaderHandle, 
                                                                        tagID,
                                                                        ref accessOpParams, 
                                                                        null, 
                                                                        antennaInfo, 
                                                                        null, 
                                                                        ref tagData,
                                                                        this.m_pTagDataStruct,
                                                                        this.m_IsUTCClockSupported,
                                                                        IntPtr.Zero);

            if (ret != RFIDResults.RFID_API_SUCCESS)
            {
                // ThrowException is expected to throw. The next line matters only if it returns,
                // and in that case the caller gets null.
                ProcessErrorCode.ThrowException(this.m_hReaderHandle, "QTReadWait", ret, true, this.m_rfidApi4Abstract);
                tagData = null;
            }
            return tagData;
        }
        /// <summary>
        /// This API executes the QT blocks Write operation on a given tag.
        /// </summary>
        /// <remarks>
        /// Access operations in wait mode are synchronous. Execution of these operations completes 
        /// when the out parameters are filled and application threads are released.
        /// </remarks>
        /// <param name="tagID"> The tag ID of the tag on which the operation is to be performed.
        /// </param>
        /// <param name="qtWriteAccessParams"> Paramaters for Impinj Qt Write access operation </param>
        /// <param name="antennaInfo">
        /// Contains antenna IDs and power and the air protocol specific inventory parameters. It is optional
        /// and can be NULL</param>
        /// <exception cref="InvalidUsageException">
        /// Thrown when a parameter is invalid. Look at the error details.
        /// </exception>
        /// <exception cref="OperationFailureException">
        /// Thrown when an error occurs while performing operation. Look at the error status.
        /// </exception>
        public void QTWriteWait(string tagID,
                                            QTWriteAccessParams qtWriteAccessParams,
                                            AntennaInfo antennaInfo)
        {

            // A write returns no data, so tagData is only a placeholder for the ref argument.
            TagData tagData = null;
            if (tagID == null)
                throw new InvalidUsageException("QTWriteWait - tagID is null",
                                                 Resources.GetString("ERROR_PARAMETER_NULL"));
            if (tagID.Length == 0)
                throw new InvalidUsageException("QTWriteWait - tagID is empty",
                                                 Resources.GetString("ERROR_PARAMETER_EMPTY"));
            if (tagID.Length % 2 != 0)
                throw new InvalidUsageException("QTWriteWait - tagID is Invalid",
                                                 Resources.GetString("ERROR_PARAMETER_LENGTH_INVALID"));
            if (qtWriteAccessParams == null)
                throw new InvalidUsageException("QTWriteWait - qtWriteAccessParams",
                                                 Resources.GetString("ERROR_PARAMETER_NULL"));

            CAPIAccess.AccessOperationParams accessOpParams = new CAPIAccess.AccessOperationParams();
            // The operation code and the m_ImpinjQTWriteParams member have to be changed together.
            // The native layer picks the parameter member by this code.
            accessOpParams.m_AccessOperationCode =  ACCESS_OPERATION_CODE.ACCESS_OPERATION_IMPINJ_QT_WRITE;
            accessOpParams.m_ImpinjQTWriteParams = qtWriteAccessParams;

            RFIDResults ret = this.m_rfidApi4Abstract.C1G2AccessOperation(
                                                                    this.m_hReaderHandle, 
                                                                    tagID,
                                                                    ref accessOpParams, 
                                                                    null, 
                                                                    antennaInfo, 
                                                                    null, 
                                                                    ref tagData, 
                                                                    IntPtr.Zero, 
                                                                    this.m_IsUTCClockSupported,
                                                                    IntPtr.Zero);

            if (ret != RFIDResults.RFID_API_SUCCESS)
                ProcessErrorCode.ThrowException(this.m_hReaderHandle, "QTWriteWait", ret, true, this.m_rfidApi4Abstract);
        }
        /// <summary>
        /// This API executes the QT blocks Read operation on a given tag.
        /// </summary>
        /// <remarks>
        /// Access operations in event mode are asynchronous. Execution of these operations returns immediately. 
        /// Actual results are sent through RFID_EVENT_TAG_OPERATION_COMPLETE event. Application must register for this event
        /// and get handle to events instance. Event mode operation would be
        /// successful only if there is corresponding event to handle the response, otherwise, an exception is thrown.
        /// </remarks>
        /// <param name="qtReadAccessParams"> Paramaters for Impinj Qt Read access operation. </param>
        /// <param name="accessFilter">
        ///  Contains access filter given by user with respect to TagPattern and RSSIFilter.
        /// </param>
        /// <param name="antennaInfo">
        /// Contains antenna IDs and power and the air protocol specific inventory parameters. It is optional
        /// and can be NULL.  </param>
        /// <exception cref="InvalidUsageException">
        /// Thrown when a parameter is invalid. Look at the error details.
        /// </exception>
        /// <exception cref="OperationFailureException">
        /// Thrown when an error occurs while performing operation. Look at the error status.
        /// </exception>
        public void QTReadEvent(QTReadAccessParams qtReadAccessParams,
                                            AccessFilter accessFilter,
                                            AntennaInfo antennaInfo)
        {
            // The parameters are checked before any native structure is built, so nothing is sent
            // when they are null.
            if (qtReadAccessParams == null)
                throw new InvalidUsageException("QTReadEvent - QTReadAccessParams",
                                                 Resources.GetString("ERROR_PARAMETER_NULL"));

            TagData tagData = null;
            CAPIAccess.AccessOperationParams accessOpParams = new CAPIAccess.AccessOperationParams();

            accessOpParams.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_IMPINJ_QT_READ;
            accessOpParams.m_ImpinjQTReadParams = qtReadAccessParams;

            // An empty tag ID means tags are picked by accessFilter. A null filter is passed
            // through without being checked.
            RFIDResults ret = this.m_rfidApi4Abstract.C1G2AccessOperation(
                                                                this.m_hReaderHandle,
                                                                string.Empty,
                                                                ref accessOpParams,
                                                                accessFilter,
                                                                antennaInfo,
                                                                null,
                                                                ref tagData,
                                                                IntPtr.Zero,
                                                                this.m_IsUTCClockSupported,
                                                                IntPtr.Zero);
          

            if (ret != RFIDResults.RFID_API_SUCCESS)
                ProcessErrorCode.ThrowException(this.m_hReaderHandle, "QTReadEvent", ret, true, this.m_rfidApi4Abstract);
        }
        /// <summary>
        /// This API executes the QT blocks Write operation on a given tag.
        /// </summary>
        /// <remarks>
        /// Access operations in event mode are asynchronous. Execution of these operations returns immediately. 
        /// Actual results are sent through RFID_EVENT_TAG_OPERATION_COMPLETE event. Application must register for this event
        /// and get handle to events instance. Event mode operation would be
        /// successful only if there is corresponding event to handle the response, otherwise, an exception is thrown.
        /// </remarks>
        /// <param name="qtWriteAccessParams"> Paramaters for Impinj Qt Write access operation. </param>
        /// <param name="accessFilter">
        ///  Contains access filter given by user with respect to TagPattern and RSSIFilter.
        /// </param>
        /// <param name="antennaInfo">
        /// Contains antenna IDs and power and the air protocol specific inventory parameters. It is optional
        /// and can be NULL.  </param>
        /// <exception cref="InvalidUsageException">
        /// Thrown when a parameter is invalid. Look at the error details.
        /// </exception>
        /// <exception cref="OperationFailureException">
        /// Thrown when an error occurs while performing operation. Look at the error status.
        /// </exception>
        public void QTWriteEvent(QTWriteAccessParams qtWriteAccessParams,
                                    AccessFilter accessFilter,
                                    AntennaInfo antennaInfo)
        {
            // Only the parameters are checked. The filter and antenna arguments may be null.
            if (qtWriteAccessParams == null)
                throw new InvalidUsageException("QTWriteEvent - qtWriteAccessParams",
                                                 Resources.GetString("ERROR_PARAMETER_NULL"));

            TagData tagData = null;
            CAPIAccess.AccessOperationParams accessOpParams = new CAPIAccess.AccessOperationParams();

            accessOpParams.m_AccessOperationCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_IMPINJ_QT_WRITE;
            accessOpParams.m_ImpinjQTWriteParams = qtWriteAccessParams;

            // The write result arrives through the completion event, so tagData stays null here.
            RFIDResults ret = this.m_rfidApi4Abstract.C1G2AccessOperation(
                                                                this.m_hReaderHandle,
                                                                string.Empty,
                                                                ref accessOpParams,
                                                                accessFilter,
                                                                antennaInfo,
                                                                null,
                                                                ref tagData,
                                                                IntPtr.Zero,
                                                                this.m_IsUTCClockSupported,
                                                                IntPtr.Zero);

            if (ret != RFIDResults.RFID_API_SUCCESS)
                ProcessErrorCode.ThrowException(this.m_hReaderHandle, "QTWriteEvent", ret, true, this.m_rfidApi4Abstract);

        }

        /// <summary>
        /// This class is a container for results from Impinj QT Access Operations.
        /// </summary>
        /// <remarks>
        /// This instance can not be created explicitly, you can only use instance passed
        /// to you by the API.
        /// </remarks>
        public class QTData
        {
            /// <summary>
            /// The constructor is internal and there is no setter, so only library code can fill in
            /// this value.
            /// </summary>
            internal ushort m_QTControlData;

            internal QTData()
            {
                m_QTControlData = 0;
            }
            public ushort ControlData
            {
                get
                {
                    return m_QTControlData;
                }
            }
        }

        /// <summary>
        /// This class contains information about impinj qt write access operation.
        /// </summary>
        public class QTWriteAccessParams
        {
            internal uint m_nAccessPassword;
            /// <summary>
            /// false is the default, so a new parameter object asks for a write that does not
            /// persist.
            /// </summary>
            internal bool m_bQTPersist;
            /// <summary>
            /// This 16-bit control word is sent exactly as given. This class does no checking or
            /// masking of bits.
            /// </summary>
            internal ushort m_QTControlData;

            public QTWriteAccessParams()
            {
                m_nAccessPassword = 0;
                m_bQTPersist = false;
                m_QTControlData = 0;
            }

            /// <summary>
            /// Property contains access password.
            /// </summary> 
            public uint AccessPassword
            {
                get
                {
                    return m_nAccessPassword;
                }
                set
                {
                    m_nAccessPassword = value;
                }
            }

            /// <summary>
            /// Property contains QT persist flags.
            /// </summary>
            public bool QTPersist
            {
                get
                {
                    return m_bQTPersist;
                }
                set
                {
                    m_bQTPersist = value;
                }
            }

            /// <summary>
            /// Property contains QT control data.
            /// </summary>
            public ushort QTControlData
            {
                get
                {
                    return m_QTControlData;
                }
                set
                {
                    m_QTControlData = value;
                }
            }

        }

        /// <summary>
        /// This class contains information about impinj qt read access operation.
        /// </summary>
        public class QTReadAccessParams
        {
            uint m_nAccessPassword;

            public QTReadAccessParams()
            {
                // The default password is zero.
                m_nAccessPassword = 0;
            }

            /// <summary>
            /// Property contains access password.
            /// </summary> 
            public uint AccessPassword
            {
                get
                {
                    return m_nAccessPassword;
                }
                set
                {
                    m_nAccessPassword = value;
                }
            }

        }
    }
}
