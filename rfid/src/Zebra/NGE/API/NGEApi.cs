/*
 * Drives an RFID radio module over a serial or socket port and turns the binary packets it sends
 * back into tag reports and events for the caller. NGE_Connect opens the port, builds the
 * BinaryTX/BinaryRX pair with Commands and Params on top, can start a background thread, confirms
 * the link by reading the release version and then pushes a default configuration. The background
 * thread takes packets from Rx's asynchronous queue and sorts the ones it recognises into five
 * concurrent queues: tag data, event codes, and antenna, GPI and temperature records. Callers poll
 * GetNGEEvent for event codes and then fetch the matching item with GetTagData or one of the other
 * getters, so the event queue acts as the index into the data queues. Access replies are tied to
 * the most recent inventory packet, whose TagData the thread keeps and copies into the tag queue
 * as the replies arrive.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using rfid.api;

namespace Zebra.NGE.API
{
    public class NGEApi
    {
        /// <summary>
        /// Holds tag reports from the packet thread until GetTagData drains them. In plain
        /// inventory its size is held at TagStorageSettings.MaxTagCount by dropping the oldest
        /// entry. Access results are appended without that check, so they can take the queue past
        /// the limit.
        /// </summary>
        ConcurrentQueue<TagData> TagQueue = new ConcurrentQueue<TagData>();
        /// <summary>
        /// Event codes in arrival order, one per reported item. For tag, temperature and GPI
        /// reports the data item is enqueued before its code, so a consumer that sees the code can
        /// then dequeue the matching item.
        /// </summary>
        ConcurrentQueue<NGE_EVENT_TYPE> EventQueue = new ConcurrentQueue<NGE_EVENT_TYPE>();
        /// <summary>
        /// Antenna connect and disconnect records, one per ANTENNA_EVENT code the thread queues;
        /// GetAntennaEventData hands them out oldest first.
        /// </summary>
        ConcurrentQueue<AntennaEventData> AntennaEventDataQueue = new ConcurrentQueue<AntennaEventData>();
        /// <summary>
        /// GPI change records built from MSG_OID_RSP_GPIO packets and read back through
        /// GetgpiEventData, one per GPI_EVENT code.
        /// </summary>
        ConcurrentQueue<GPIEventData> GPIEventDataQueue = new ConcurrentQueue<GPIEventData>();
        /// <summary>
        /// Temperature alarm records for the PA and ambient sources at low, high and critical
        /// levels; one is added for each TEMPERATURE_ALARM_EVENT code.
        /// </summary>
        ConcurrentQueue<TemperatureAlarmData> TemperatureEventDataQueue = new ConcurrentQueue<TemperatureAlarmData>();
        /// <summary>
        /// The transport chosen by the constructor, serial or socket. Every other member reaches
        /// the module through it, and the BinaryTX/BinaryRX pairs are built on top of it.
        /// </summary>
        private IPort Connection = null;
        /// <summary>
        /// Becomes true only once the release-version query in NGE_Connect succeeds. While it is
        /// true a second NGE_Connect is refused; NGE_Disconnect clears it after a clean teardown.
        /// </summary>
        private bool nGEconnected = false;
        /// <summary>
        /// Checks the ACK packet in GetReleaseVersion and reads the multi-byte totals out of the
        /// stop report payload.
        /// </summary>
        private NGEUtil nGEutil = new NGEUtil();
        static readonly ILogger _logger = LogManager.GetLogger(typeof(NGEApi));
        /// <summary>
        /// Transmit and receive sides of the binary link, created by PostConnectionInitilization
        /// and set to null by Dispose. The packet thread stops on its next pass once Rx is null.
        /// </summary>
        private BinaryTX Tx = null;
        private BinaryRX Rx = null;
        private DateTime startTime = default;
        /// <summary>
        /// Loop flag for the packet thread. NGE_Connect sets it to true just before starting the
        /// thread, and Dispose sets it to false to ask the thread to stop.
        /// </summary>
        private bool RunProcessAsyncPacketsThread = true;

        private static AutoResetEvent _AREvt = new AutoResetEvent(false);
        private IBinaryPacketLogger _Binarylogger = new BinaryPacketLogger();
        /// <summary>
        /// Created on the first connect and kept across reconnects, because
        /// PostConnectionInitilization only builds it when it is still null.
        /// </summary>
        SortedDictionary<UInt16, Olio> antennaOlioMap = null;

        public Events Events;

        internal UInt16[] AntennaOlioMap { get; set; }
        /// <summary>
        /// Number of reply packets that make up one complete single operation on a tag.
        /// Single-operation success handlers report a result only when the running reply count
        /// reaches this value, and the stop report sets it back to 0.
        /// </summary>
        internal int ExpectedAccessPackets { get; set; }
        internal bool IsAccessPwdSet { get; set; }
        /// <summary>
        /// While true, the packet thread does not treat a closed port as a disconnect, so the link
        /// can drop during an update without the thread queuing DISCONNECTION_EVENT and ending.
        /// </summary>
        internal bool IsFirmwareUpdateInProgress { get; set; }

        /// <summary>
        /// NGE Api class to connect to the NGE Module
        /// </summary>
        public NGEApi(string comport, int baudrate)
        {
            // The module is not contacted here; NGE_Connect and GetReleaseVersion call Connect on
            // this port later.
            Connection = new SerialPort(comport, baudrate);
        }

        /// <summary>
        /// Returns the list of available COM Ports
        /// </summary>
        public static String[] GetAvailableCOMPorts()
        {
            // Static, so ports can be listed before any instance exists; the list comes straight
            // from the port class.
            return SerialPort.GetAvailableCOMPorts();
        }

        /// <summary>
        /// Socket variant of the constructor. The host, port and timeout go to SocketPort, and as
        /// with the serial form the link is opened later by Connect.
        /// </summary>
        public NGEApi(string host, int port, int timeout)
        {
            Connection = new SocketPort(host, port, timeout);
        }

        /// <summary>
        /// Chooses the op code the single-operation Impinj QT handler records:
        /// ACCESS_OPERATION_IMPINJ_QT_READ when true, ACCESS_OPERATION_IMPINJ_QT_WRITE when false.
        /// </summary>
        public bool ImpinjQTRead { get; set; }

        /// <summary>
        /// Built in PostConnectionInitilization and set to null by Dispose, so it is null before
        /// NGE_Connect and after NGE_Disconnect; calls through it outside that window throw
        /// NullReferenceException.
        /// </summary>
        public Commands Commands { get; set; }

        /// <summary>
        /// Parameter setters layered on Commands; like Commands it exists only between connect and
        /// disconnect, and ResetToDefault reaches most module settings through it.
        /// </summary>
        public Params Params { get; set; }

        /// <summary>
        /// Subscribed to Commands.StatusNotify. On either start status it zeroes the success,
        /// failure and tag counters, then picks the event to queue from IsInventoryOperation rather
        /// than from the status type. So an INVENTORY_START_EVENT status that arrives while
        /// IsInventoryOperation is false still queues ACCESS_START_EVENT. Any other status type is
        /// ignored.
        /// </summary>
        private void Commands_StatusNotify(object sender, StatusEventArgs e)
        {
            if (e.StatusEventType == STATUS_EVENT_TYPE.ACCESS_START_EVENT || e.StatusEventType == STATUS_EVENT_TYPE.INVENTORY_START_EVENT)
            {
                this.SuccessCount = 0;
                this.FailureCount = 0;
                this.tagCount = 0;
                if (IsInventoryOperation)
                {
                    _logger.Info($"Notify Start:{e.StatusEventType:f}");
                    this.EventQueue.Enqueue(NGE_EVENT_TYPE.INVENTORY_START_EVENT);
                }
                else
                {
                    _logger.Info($"Notify ACCESS Start:");
                    this.EventQueue.Enqueue(NGE_EVENT_TYPE.ACCESS_START_EVENT);
                }
            }
        }

        /// <summary>
        /// Returns true once more than 500 ms have passed since startTime, measured with wall-clock
        /// DateTime.Now. The elapsed time is cut to whole milliseconds before the compare, so 500.9
        /// ms gives 500 and still counts as not expired.
        /// </summary>
        private bool IsTimerExpired(DateTime startTime)
        {
            DateTime currentTime = DateTime.Now;
            TimeSpan timeSpan = currentTime - startTime;
            if ((int)timeSpan.TotalMilliseconds > 500)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends the text command switch2BIN with CR LF on both sides. A write failure is only
        /// logged, so the caller always gets NGE_API_STATUS_SUCCESS and cannot tell from the result
        /// whether the command went out.
        /// </summary>
        private NGE_API_STATUS txSwitchToBIN()
        {
            try
            {
                string cmd = "\r\nswitch2BIN\r\n";
                Connection.Write(cmd);
            }
            catch (Exception ex)
            {
                _logger.Error("Failed to txSwitchToBIN:" + ex.Message);
            }
            return NGE_API_STATUS.NGE_API_STATUS_SUCCESS;
        }

        /// <summary>
        /// Opens the port on its own, without the packet thread or Commands, asks for parameter 1
        /// and checks the reply and its ACK, then closes the port in finally. It returns success
        /// only when every check passes. Any failure, including a timeout, reaches the caller as
        /// OperationFailureException with the generic firmware-version message, because both catch
        /// blocks throw a new exception in place of the one they caught.
        /// </summary>
        internal NGE_API_STATUS GetReleaseVersion()
        {
            NGE_API_STATUS retVal = NGE_API_STATUS.NGE_API_STATUS_SUCCESS;
            try
            {

                // These 200 ms timeouts stay on the port after the method returns;
                // SetConnectionTimeOut sets both to 500 ms.
                this.Connection.ReadTimeOut = 200;
                this.Connection.WriteTimeOut = 200;
                Connection.Connect();
                // A separate TX/RX pair is built here instead of using the Tx and Rx fields, so
                // the probe works before NGE_Connect. BinaryRX is given false here, where
                // PostConnectionInitilization passes true.
                BinaryTX txPort = new BinaryTX(Connection);
                BinaryRX rxPort = new BinaryRX(Connection, false);
                // Stops any running operation first, waits 100 ms so trailing packets can arrive,
                // then empties both receive queues so the reply read below is not mixed with older
                // packets.
                txPort.txStopCmd();
                Thread.Sleep(100);
                rxPort.ClearASyncQueue();
                rxPort.ClearSyncQueue();
                ReleaseVersion releaseVersion = new ReleaseVersion();
                // The parameter ID that the reply must echo in its first two payload bytes;
                // txGetCMD below is sent the literal 1, so the two have to be kept equal by hand.
                UInt16 getID = 1;
                // txGetCMD returns 0 when the request was written; any other value ends in the
                // serial-port write error.
                if (txPort.txGetCMD(1) == 0)
                {
                    List<NGE_packet_s> packets = new List<NGE_packet_s>();
                    DateTime startTime = DateTime.Now;
                    // This loop polls without sleeping until the reply and its ACK have arrived,
                    // in one read or several, or IsTimerExpired reports 500 ms.
                    do
                    {
                        List<NGE_packet_s> read = rxPort.formatPacketWorker.ReturnSyncPackets();
                        if (read != null)
                        {
                            packets.AddRange(read);
                        }
                        // Two packets are expected: the GET_PARAM reply first and its ACK second.
                        // If only one arrives before the timer runs out, packets[1] below throws
                        // ArgumentOutOfRangeException, which the general catch turns into the
                        // firmware-version error.
                        if (packets.Count > 1)
                        {
                            break;
                        }
                    } while (!IsTimerExpired(startTime));
                    if (packets.Count > 0)
                    {
                        // The first collected packet must be the GET_PARAM reply; any other type
                        // fails with the Wrong response message before the ACK is looked at.
                        NGE_packet_s responsePacket = packets[0];
                        if (responsePacket.type == (UInt16)OID_T.MSG_OID_GET_PARAM)
                        {
                            UInt16 curIdx = 0;
                            // Reads the echoed ID high byte first from payload bytes 0 and 1. C#
                            // evaluates the two curIdx++ operands left to right, so bytes 0x00
                            // 0x01 give 0*256+1 = 1, which matches getID.
                            if (((UInt16)(responsePacket.payload[curIdx++] * 256 + responsePacket.payload[curIdx++])) == getID)
                            {
                                retVal = NGE_API_STATUS.NGE_API_STATUS_SUCCESS;
                                NGE_packet_s ackPacket = packets[1];
                                if (ackPacket != null)
                                {
                                    if (retVal == NGE_API_STATUS.NGE_API_STATUS_SUCCESS)
                                    {
                                        // checkACK is given the GET_PARAM packet type and the
                                        // second packet; any status other than success ends the
                                        // call with the ACK error.
                                        retVal = nGEutil.checkACK(NGEConstants.NGE_PKT_GET_PARAM, ackPacket);
                                        if (retVal != NGE_API_STATUS.NGE_API_STATUS_SUCCESS)
                                        {
                                            throw new OperationFailureException("GetParam - ACK Error.", retVal);
                                        }
                                    }
                                    else
                                    {
                                        throw new OperationFailureException("GetParam - Error parsing parameter from response payload.", retVal);
                                    }
                                }
                                else
                                {
                                    throw new OperationFailureException("GetParam - Failed to get ACK", NGE_API_STATUS.NGE_API_ERROR_GET_ERROR);
                                }
                            }
                            else
                            {
                                throw new OperationFailureException("GetParam - Param ID mismatch.", NGE_API_STATUS.NGE_API_ERROR_GET_ERROR);
                            }
                        }
                        else
                        {
                            throw new OperationFailureException("GetParam - Wrong response.", NGE_API_STATUS.NGE_API_ERROR_GET_ERROR);
                        }
                    }
                    else
                    {
                        throw new OperationFailureException("GetParam - Failed to get response.", NGE_API_STATUS.NGE_API_ERROR_GET_ERROR);
                    }
                }
                else
                {
                    throw new OperationFailureException("Failed while writing to serial port.", NGE_API_STATUS.NGE_API_ERROR);
                }
            }
            catch (OperationFailureException)
            {
                // Both catch blocks throw the same exception, so the caller sees one message
                // whether the reply was wrong, the ACK failed, the wait timed out or the port
                // write failed; the caught exception is not passed on as the inner exception.
                retVal = NGE_API_STATUS.NGE_API_ERROR;
                throw new OperationFailureException("Error while getting firmware version.", NGE_API_STATUS.NGE_API_ERROR);
            }
            catch (Exception)
            {
                retVal = NGE_API_STATUS.NGE_API_ERROR;
                throw new OperationFailureException("Error while getting firmware version.", NGE_API_STATUS.NGE_API_ERROR);
            }
            finally
            {
                // Runs on success and on failure, so this probe always leaves the port closed and
                // NGE_Connect has to open it again.
                Connection.Disconnect();
            }
            return retVal;
        }

        /// <summary>
        /// Sets both port timeouts to 500 ms, replacing the 200 ms that GetReleaseVersion leaves
        /// behind.
        /// </summary>
        internal void SetConnectionTimeOut()
        {
            this.Connection.ReadTimeOut = 500;
            this.Connection.WriteTimeOut = 500;
        }

        /// <summary>
        /// Establishes the connection with the NGE Module
        /// </summary>
        public void NGE_Connect(bool IsCli4Bin = false)
        {
            // The order below matters: the port must be open before PostConnectionInitilization
            // builds Tx and Rx on it, the packet thread needs Rx, and the version query needs
            // Commands. Passing IsCli4Bin as true skips the packet thread, and then GetAsyncPacket
            // is the only member that takes packets off Rx's asynchronous queue.
            _logger.Info("Begin - NGE_Connect");
            // A second call while connected fails at once with NGE_API_ERROR_ALREADY_CONNECTED.
            // This throw sits before the try, so the existing link and its objects are left as
            // they are.
            if (nGEconnected)
            {
                _logger.Error("NGE_connect : Failed. Connection already active. retVal " + NGE_API_STATUS.NGE_API_ERROR_ALREADY_CONNECTED.ToString());
                throw new OperationFailureException("Failed. Connection already active.", NGE_API_STATUS.NGE_API_ERROR_ALREADY_CONNECTED);
            }
            try
            {
                // A failure to open the port falls to the general catch at the end and is rethrown
                // as NGE_API_ERROR_CONNECTION_FAILURE.
                Connection.Connect();

                PostConnectionInitilization();

                if (!IsCli4Bin)
                {
                    // Set back to true because a previous Dispose may have cleared it; without
                    // this a reconnect would start a thread whose loop ends at once.
                    RunProcessAsyncPacketsThread = true;
                    Thread t = new Thread(ProcessAsyncPacketsThread);
                    // As a background thread it does not keep the process alive when the
                    // foreground threads end.
                    t.IsBackground = true;
                    t.Start();
                }

                // The raw stop packet goes out first, then Commands.NGE_stop. A failure of
                // NGE_stop is only logged and does not abort the connect.
                Tx.txStopCmd();

                try
                {
                    this.Commands.NGE_stop();
                }
                catch (Exception ex)
                {
                    _logger.Error("NGE_Connect: Failed to stop radio:" + ex.Message);
                }

                // Gives the module 400 ms after the stop commands before the version query is
                // sent.
                Thread.Sleep(400);

                ReleaseVersion releaseVersion = new ReleaseVersion();

                try
                {
                    // Reading the release version is the connection check: nGEconnected becomes
                    // true only if one of two attempts, 500 ms apart, succeeds. The value read
                    // into releaseVersion is not used further in this method.
                    this.Commands.NGE_getParam((UInt16)Api_IDs.GET_RELEASE_VERSION, releaseVersion);
                    nGEconnected = true;
                }
                catch (Exception ex)
                {
                    _logger.Error($"NGE_Connect: Retry GetFw version:" + ex.Message);
                    Thread.Sleep(500);
                    try
                    {
                        this.Commands.NGE_getParam((UInt16)Api_IDs.GET_RELEASE_VERSION, releaseVersion);
                        nGEconnected = true;
                    }
                    catch (Exception ex2)
                    {
                        nGEconnected = false;
                        Console.WriteLine($"NGE_Connect: Failed to get GetFw version:" + ex2.Message);
                    }
                }
                // On failure the link is torn down before the throw. The exception thrown inside
                // this try is caught by its own catch and thrown again with its message appended,
                // so the caller sees "Failed to Connect : Failed to Connect : " with
                // NGE_API_ERROR_CONNECTION_FAILURE.
                if (!nGEconnected)
                {
                    try
                    {
                        NGE_Disconnect();
                        // NGE_Disconnect has already run Dispose; this second pass finds Rx null
                        // and only repeats the 200 ms wait, the queue clear and the null
                        // assignments.
                        Dispose();
                        throw new OperationFailureException("Failed to Connect : ", NGE_API_STATUS.NGE_API_ERROR_CONNECTION_FAILURE);
                    }
                    catch (Exception ex)
                    {
                        throw new OperationFailureException("Failed to Connect : " + ex.Message, NGE_API_STATUS.NGE_API_ERROR_CONNECTION_FAILURE);
                    }
                }
                // Runs only after a successful version query. Its own failures are swallowed
                // inside it, so a rejected default setting never fails the connect.
                ResetToDefault();
            }
            catch (OperationFailureException ofex)
            {
                _logger.Error("NGE_Connect - Failed to Connect : " + ofex.Message);
                throw ofex;
            }
            catch (Exception ex)
            {
                _logger.Error("NGE_Connect - Failed to Connect : " + ex.Message);
                throw new OperationFailureException("Failed to Connect : " + ex.Message, NGE_API_STATUS.NGE_API_ERROR_CONNECTION_FAILURE);
            }
            finally
            {
                // Logged for every outcome once the try is entered; the already-connected check
                // throws before the try and skips this line.
                _logger.Error($"End - NGE_connect : connected " + nGEconnected.ToString());
            }
        }

        /// <summary>
        /// Pushes a fixed default configuration: olios off, inventory handler off, two packet type
        /// enables, a default inventory operation and olio, GPIO start cleared, per-radio settings,
        /// and the RSSI report filter off. Each step has its own empty catch, so one rejected
        /// setting does not stop the rest, and the method never reports a failure. It needs Params
        /// and Commands, so it only does anything after PostConnectionInitilization.
        /// </summary>
        public void ResetToDefault()
        {
            _logger.Info($"Start ResetToDefault");
            try
            {
                // Both helpers catch their own errors and return 0, so neither can stop the steps
                // that follow.
                DisableOlios();
                DisableInvHandler();

                try
                {
                    // The two PacketTypeEnable writes are separate tries, so the second is
                    // attempted even if the first is refused.
                    Params.PacketTypeEnable.Set(0, 0);
                }
                catch
                {

                }
                try
                {
                    Params.PacketTypeEnable.Set(1, 6);
                }
                catch
                {

                }
                // All four inventory configuration fields start at 0 before the structure is sent
                // with the three byte arguments of 1.
                ConfigurationInfo cfg = new ConfigurationInfo();
                cfg.initQ = 0;
                cfg.sel = 0;
                cfg.target = 0;
                cfg.session = 0;

                try
                {
                    Params.InventoryOperation.Set((Byte)1, (Byte)1, (Byte)1, cfg);
                }
                catch
                {

                }

                try
                {
                    // The literal olio values are sent as they stand; a change to any of them
                    // changes the configuration the module gets after every connect.
                    Params.Olio.Set((Byte)1, (UInt16)1, (UInt16)1, (UInt16)1, (UInt16)1, (UInt16)1, (UInt16)270, (UInt32)0, (UInt16)1, (UInt64)0, (UInt16)808);

                }
                catch
                {
                    
                }
                try
                {
                    Params.GPIOStart.Set(0, 0, 0);
                }
                catch
                {
                    
                }
                try
                {
                    Params.PerRadio.Set(0, 1, 0, 0, 0, 0);
                }
                catch
                {

                }

                try
                {
                    // Enable 0 with both thresholds 0 turns the RSSI report filter off. This step
                    // goes through Commands.NGE_setParam directly instead of a Params wrapper.
                    ReportFilterRssi reportFilterRssi = new ReportFilterRssi();
                    reportFilterRssi.Enable = 0;
                    reportFilterRssi.RSSI_thresholdA = 0;
                    reportFilterRssi.RSSI_thresholdB = 0;
                    this.Commands.NGE_setParam((ushort)Api_IDs.TAG_REPORT_FILTER_RSSI, reportFilterRssi);
                }
                catch
                {
                }
            }
            catch { }
            // Logged even when the outer catch swallowed an exception, so the end line alone does
            // not show that every step succeeded.
            _logger.Info($"End ResetToDefault");
        }

        /// <summary>
        /// Sends an Olio with every field zero through NGE_setParam; the packet thread calls this
        /// too after an access stop unless GPI start is set. Errors are ignored and the result is
        /// always 0, so callers cannot tell whether the module took the setting.
        /// </summary>
        private int DisableOlios()
        {
            Olio olio = new Olio();
            olio.enabled = 0;
            olio.virtTxAnt = 0;
            olio.virtRxAnt = 0;
            olio.stopCondType = 0;
            olio.stopCondValue = 0;
            olio.txPwr = 0;
            olio.selectOpsBitMask = 0;
            olio.invParamIdx = 0;
            olio.accessOpsBitMask = 0;
            olio.LPIdx = 0;
            try
            {
                this.Commands.NGE_setParam((ushort)Api_IDs.OLIO, olio);
            }
            catch
            {

            }
            return 0;
        }


        /// <summary>
        /// Writes an ACCESS_OPERATION parameter with every field zero; like the other disable
        /// helpers it ignores errors and always returns 0.
        /// </summary>
        private int DisableAccessParams()
        {
            AccessOperations accessOperations = new AccessOperations();
            accessOperations.Enabled = 0;
            accessOperations.AccessOpType = 0;
            accessOperations.AccessCriteriaIdx = 0;
            accessOperations.AccessStopCount = 0;
            try
            {
                this.Commands.NGE_setParam((ushort)Api_IDs.ACCESS_OPERATION, accessOperations);
            }
            catch
            {

            }
            return 0;
        }

        /// <summary>
        /// Writes an ACCESS_CRITERIA parameter with Enabled 0 and both filters zeroed. Each filter
        /// has a single 0 appended to its Mask and BitPattern with Add. Errors are swallowed and 0
        /// is always returned.
        /// </summary>
        private int disableAccessCritHandler()
        {
            AccessCriteria accessCriteria = new AccessCriteria();
            accessCriteria.Filter1 = new CriteriaFilter();
            accessCriteria.Enabled = 0;
            accessCriteria.Filter1.Membank = 0;
            accessCriteria.Filter1.WordPointer = 0;
            accessCriteria.Filter1.WordCount = 0;
            accessCriteria.Filter1.Mask.Add(0);
            accessCriteria.Filter1.BitPattern.Add(0);
            accessCriteria.Filter1.Match_NonMatch = 0;

            accessCriteria.Filter2 = new CriteriaFilter();
            accessCriteria.Filter2.Membank = 0;
            accessCriteria.Filter2.WordPointer = 0;
            accessCriteria.Filter2.WordCount = 0;
            accessCriteria.Filter2.Mask.Add(0);
            accessCriteria.Filter2.BitPattern.Add(0);
            accessCriteria.Filter2.Match_NonMatch = 0;
            try
            {
                this.Commands.NGE_setParam((ushort)Api_IDs.ACCESS_CRITERIA, accessCriteria);
            }
            catch { }
            return 0;
        }

        /* This function restets all the inventory operations */
        private int DisableInvHandler()
        {
            // Writes an InventoryOperation with enable and protocol 0 through Params with a first
            // argument of 0. Params exists only after connect; called earlier, the
            // NullReferenceException is swallowed by the catch.
            InventoryOperation inventoryOperation = new InventoryOperation();
            inventoryOperation.enable = 0;
            inventoryOperation.protocol = 0;
            try
            {
                Params.InventoryOperation.Set(0, inventoryOperation);
            }
            catch
            {

            }
            return 0;
        }

        /* This function restets all the select params */
        private int DisableSelectParams()
        {
            // Writes a SelectOPs with every field zero through Params with a first argument of 0;
            // errors are swallowed and 0 is always returned.
            SelectOPs selectOp = new SelectOPs();
            selectOp.Enable = 0;
            selectOp.Target = 0;
            selectOp.Action = 0;
            selectOp.Membank = 0;
            selectOp.Pointer = 0;
            selectOp.Length = 0;
            selectOp.Truncate = 0;
            try
            {
                Params.SelectOPs.Set(0, selectOp);

            }
            catch
            {

            }
            return 0;
        }

        public void TryReconnect(int baudrate)
        {
            // Reprograms the port to the new baud rate, closes it, waits 2 s, reopens it and
            // restarts Rx's queue thread on the same Rx object. Rx must exist, so this works only
            // between NGE_Connect and NGE_Disconnect; before that the last call throws
            // NullReferenceException after the port has already been reopened.
            Connection.ProgramPort(baudrate);
            Connection.Disconnect();
            System.Threading.Thread.Sleep(2000);
            Connection.Connect();
            Rx.RunQueueReturnPacketsThread();
        }

        /// <summary>
        /// Disconnects the connection with the NGE Module
        /// </summary>
        public void NGE_Disconnect()
        {
            // Sends the stop packet if Tx exists, closes the port, and then Dispose stops the
            // packet thread and releases Rx. Any exception from the stop packet onward is rethrown
            // as NGE_API_ERROR_DISCONNECTION_FAILURE, and in that case nGEconnected stays true.
            _logger.Info("Begin - NGE_Disconnect");
            try
            {
                //incase disconnect failed. just close the port
                if (Tx != null) Tx.txStopCmd();
                Connection.Disconnect();
                Dispose();
                nGEconnected = false;
            }
            catch (Exception ex)
            {
                _logger.Error("NGE_Disconnect - Failed to disconnect : " + ex.Message);
                throw new OperationFailureException("Failed to Disconnect : " + ex.Message, NGE_API_STATUS.NGE_API_ERROR_DISCONNECTION_FAILURE);
            }
            finally
            {
                _logger.Info("End - NGE_Disconnect");
            }
        }


        public void SetTagStorageSettings(UInt32 maxTagCount)
        {
            // TagStorageSettings is created by PostConnectionInitilization, so this must be called
            // after NGE_Connect; before that the property is null and this line throws
            // NullReferenceException. The new limit applies from the next inventory packet.
            TagStorageSettings.MaxTagCount = maxTagCount;
        }

        public NGE_packet_s GetAsyncPacket()
        {
            // Takes a packet straight from Rx's asynchronous queue. While the packet thread runs
            // it reads the same queue, so a packet returned here is never processed by the thread,
            // and a packet the thread takes is never returned here.
            return Rx.GetAsyncPacketFromQueue();
        }

        /// <summary>
        /// Replaced by a new instance on every connect, so a limit set before a reconnect has to be
        /// set again.
        /// </summary>
        public TagStorageSettings TagStorageSettings { get; set; }

        public NGE_EVENT_TYPE GetNGEEvent()
        {
            // Returns the oldest event code. On an empty queue TryDequeue writes
            // default(NGE_EVENT_TYPE) into retval, so the result is the enum member whose value is
            // 0, whatever the initial assignment held.
            NGE_EVENT_TYPE retval = NGE_EVENT_TYPE.NO_EVENT_SET;
            EventQueue.TryDequeue(out retval);

            return retval;
        }
        /// <summary>
        /// Counts tags queued in plain inventory; zeroed by each start status.
        /// </summary>
        private int tagCount = 0;
        /// <summary>
        /// Access replies seen since the last inventory packet or the last completed success;
        /// compared with ExpectedAccessPackets to find the final reply of a single operation.
        /// </summary>
        int numOfAccessPktReveiced = 0;
        private Int16 pATemperature = 0;
        /// <summary>
        /// True for the first reply of a new sequence step on the current tag, so that step is
        /// counted and queued once even if the module sends several replies with the same step ID.
        /// </summary>
        bool QueueAccessTag = false;

        /// <summary>
        /// Ordered list of access steps: step ID n in a reply selects entry n-1. When it is empty,
        /// replies are handled as one operation of type AccessOperationType. The stop report clears
        /// it after an access stop.
        /// </summary>
        public List<AccessOperations> AccessOptInfo = new List<AccessOperations>();
        /// <summary>
        /// Limits a failed single operation to one failure record per inventory tag; each inventory
        /// packet sets it back to false.
        /// </summary>
        bool isFailuerAccessPktQueueed = false;
        /// <summary>
        /// ACCESS_OPERATION_CODE value, as int, used to decode replies when AccessOptInfo is empty.
        /// </summary>
        public int AccessOperationType { get; set; }
        /// <summary>
        /// Cast to MEMORY_BANK and stored on single-operation results, and also on block-permalock
        /// step successes in the sequence path.
        /// </summary>
        public int SelectedMemoryBankAccessOperation { get; set; }
        /// <summary>
        /// Copied to MemoryBankDataOffset, only by the single-operation read handler.
        /// </summary>
        public UInt32 MemoryBankOffSet { get; set; }

        /// <summary>
        /// When true, the stop report leaves the olios as they are after an access stop instead of
        /// zeroing them.
        /// </summary>
        public bool IsGpiStart { get; set; }
        /// <summary>
        /// Decides whether inventory packets are queued as tags and whether a stop is reported as
        /// an access stop; the stop report sets it to false after an access stop.
        /// </summary>
        public bool IsAccessOperation { get; set; }
        /// <summary>
        /// Read by the start status handler to choose between the inventory and access start
        /// events; set to false by an inventory stop.
        /// </summary>
        public bool IsInventoryOperation { get; set; }
        /// <summary>
        /// Success and failure counters, zeroed on each start status and raised by the access
        /// handlers in the packet thread.
        /// </summary>
        public int SuccessCount { get; set; }
        public int FailureCount { get; set; }
        public UInt16 ConfigWord { get; set; }
        /// <summary>
        /// With post filtering on, inventory packets are not queued directly; only tags whose
        /// single-operation read succeeds are queued, by the read handler. An inventory stop sets
        /// it to false.
        /// </summary>
        public bool IsPostFilterEnabled { get; set; }
        /// <summary>
        /// Set whenever an access handler records a result, even some that queue nothing; no code
        /// in this class sets it back to false.
        /// </summary>
        public bool IsAccessOperationtagEnqueued { get; set; }

        /// <summary>
        /// Body of the background thread started by NGE_Connect. Each pass checks that Rx still
        /// exists and the port is still up, takes one packet from Rx's asynchronous queue and
        /// dispatches on its type. td and tagSeqId live across passes: every inventory packet
        /// replaces td, and the access replies that follow write into and copy that same td. The
        /// thread ends when the loop flag is cleared, when Rx is gone, or after it reports a
        /// disconnect.
        /// </summary>
        private void ProcessAsyncPacketsThread()
        {
            NGE_packet_s packet_s;
            TagData td = null;
            int tagSeqId = -1;
            while (RunProcessAsyncPacketsThread)
            {
                if (Rx == null)
                {
                    break;
                }
                // A port that reports itself closed yields one DISCONNECTION_EVENT and ends the
                // thread after disposing Rx. The Rx field is left set and nGEconnected is not
                // changed here.
                if (!Connection.IsConnected && !IsFirmwareUpdateInProgress)
                {
                    EventQueue.Enqueue(NGE_EVENT_TYPE.DISCONNECTION_EVENT);
                    Rx.Dispose();
                    return;
                }
                packet_s = Rx.GetAsyncPacketFromQueue();
                // A null result means no packet was waiting; the loop goes round again.
                if (packet_s != null)
                {
                    // This packet type is reported as an antenna disconnect. The antenna ID is the
                    // first two payload bytes, high byte first, so 0x00 0x03 gives antenna 3.
                    if (packet_s.type == (UInt16)OID_T.MSG_OID_POWER_TEMPERATURE_EVENT2)
                    {
                        UInt16 antennaID = (UInt16)((packet_s.payload[0] << 8) | packet_s.payload[1]);
                        _logger.Info($"ANTENNA_EVENT_TYPE ANTENNA_DISCONNECTED");
                        AntennaEventData antennaEventData = new AntennaEventData();
                        antennaEventData.SetAntennaEventData(antennaID, ANTENNA_EVENT_TYPE.ANTENNA_DISCONNECTED);
                        EventQueue.Enqueue(NGE_EVENT_TYPE.ANTENNA_EVENT);
                        AntennaEventDataQueue.Enqueue(antennaEventData);
                    }
                    else if (packet_s.type == (UInt16)OID_T.MSG_OID_ANTENNA_CONNECTED_EVENT)
                    {

                        // Same two-byte antenna ID as the disconnect case. For both antenna cases
                        // the event code is queued before the data record.
                        UInt16 antennaID = (UInt16)((packet_s.payload[0] << 8) | packet_s.payload[1]);
                        AntennaEventData antennaEventData = new AntennaEventData();
                        antennaEventData.SetAntennaEventData(antennaID, ANTENNA_EVENT_TYPE.ANTENNA_CONNECTED);
                        EventQueue.Enqueue(NGE_EVENT_TYPE.ANTENNA_EVENT);
                        AntennaEventDataQueue.Enqueue(antennaEventData);
                    }
                    else if (packet_s.type == (UInt16)OID_T.MSG_OID_PA_EVT_TEMPERATURE_CRITICAL)
                    {
                        // Six temperature packet types share one pattern: the source (PA or
                        // ambient) and the level come from the packet type, the current
                        // temperature from payload byte 0, and the record is queued before its
                        // TEMPERATURE_ALARM_EVENT code.
                        TemperatureAlarmData temperatureAlarmData = new TemperatureAlarmData();
                        temperatureAlarmData.setSourceName(TEMPERATURE_SOURCE.PA);
                        temperatureAlarmData.setAlarmLevel(ALARM_LEVEL.CRITICAL);
                        temperatureAlarmData.setCurrentTemperature(packet_s.payload[0]);
                        TemperatureEventDataQueue.Enqueue(temperatureAlarmData);

                        EventQueue.Enqueue(NGE_EVENT_TYPE.TEMPERATURE_ALARM_EVENT);
                    }
                    else if (packet_s.type == (UInt16)OID_T.MSG_OID_PA_EVT_TEMPERATURE_LOW)
                    {
                        TemperatureAlarmData temperatureAlarmData = new TemperatureAlarmData();
                        temperatureAlarmData.setSourceName(TEMPERATURE_SOURCE.PA);
                        temperatureAlarmData.setAlarmLevel(ALARM_LEVEL.LOW);
                        temperatureAlarmData.setCurrentTemperature(packet_s.payload[0]);
                        TemperatureEventDataQueue.Enqueue(temperatureAlarmData);

                        EventQueue.Enqueue(NGE_EVENT_TYPE.TEMPERATURE_ALARM_EVENT);
                    }
                    else if (packet_s.type == (UInt16)OID_T.MSG_OID_PA_EVT_TEMPERATURE_HIGH)
                    {
                        TemperatureAlarmData temperatureAlarmData = new TemperatureAlarmData();
                        temperatureAlarmData.setSourceName(TEMPERATURE_SOURCE.PA);
                        temperatureAlarmData.setAlarmLevel(ALARM_LEVEL.HIGH);
                        temperatureAlarmData.setCurrentTemperature(packet_s.payload[0]);
                        TemperatureEventDataQueue.Enqueue(temperatureAlarmData);

                        EventQueue.Enqueue(NGE_EVENT_TYPE.TEMPERATURE_ALARM_EVENT);
                    }
                    else if (packet_s.type == (UInt16)OID_T.MSG_OID_TEMP_EVT_TEMPERATURE_HIGH)
                    {
                        TemperatureAlarmData temperatureAlarmData = new TemperatureAlarmData();
                        // The three ambient-source alarms follow the same pattern as the PA ones
                        // above, with only the source changed.
                        temperatureAlarmData.setSourceName(TEMPERATURE_SOURCE.AMBIENT);

                        temperatureAlarmData.setAlarmLevel(ALARM_LEVEL.HIGH);
                        temperatureAlarmData.setCurrentTemperature(packet_s.payload[0]);
                        TemperatureEventDataQueue.Enqueue(temperatureAlarmData);

                        EventQueue.Enqueue(NGE_EVENT_TYPE.TEMPERATURE_ALARM_EVENT);
                    }
                    else if (packet_s.type == (UInt16)OID_T.MSG_OID_TEMP_EVT_TEMPERATURE_CRITICAL)
                    {
                        TemperatureAlarmData temperatureAlarmData = new TemperatureAlarmData();
                        temperatureAlarmData.setSourceName(TEMPERATURE_SOURCE.AMBIENT);
                        temperatureAlarmData.setAlarmLevel(ALARM_LEVEL.CRITICAL);
                        temperatureAlarmData.setCurrentTemperature(packet_s.payload[0]);
                        TemperatureEventDataQueue.Enqueue(temperatureAlarmData);

                        EventQueue.Enqueue(NGE_EVENT_TYPE.TEMPERATURE_ALARM_EVENT);
                    }
                    else if (packet_s.type == (UInt16)OID_T.MSG_OID_TEMP_EVT_TEMPERATURE_LOW)
                    {
                        TemperatureAlarmData temperatureAlarmData = new TemperatureAlarmData();
                        temperatureAlarmData.setSourceName(TEMPERATURE_SOURCE.AMBIENT);
                        temperatureAlarmData.setAlarmLevel(ALARM_LEVEL.LOW);
                        temperatureAlarmData.setCurrentTemperature(packet_s.payload[0]);
                        TemperatureEventDataQueue.Enqueue(temperatureAlarmData);

                        EventQueue.Enqueue(NGE_EVENT_TYPE.TEMPERATURE_ALARM_EVENT);
                    }

                    else if (packet_s.type == (UInt16)OID_T.MSG_OID_TAG_INVENTORY || packet_s.type == (UInt16)OID_T.MSG_OID_TAG_INVENTORY_BRAND || packet_s.type == (UInt16)OID_T.MSG_OID_TAG_INVENTORY_BRAND_LPC || packet_s.type == (UInt16)OID_T.MSG_OID_TAG_INVENTORY_LPC)
                    {
                        // Four inventory packet types share one parser. Each packet starts a fresh
                        // TagData and resets the per-tag access state, so the replies that follow
                        // belong to this tag: tagSeqId of -1 makes the next sequence step count as
                        // new, and the cleared failure flag allows one new failure record.
                        tagSeqId = -1;
                        numOfAccessPktReveiced = 0;
                        isFailuerAccessPktQueueed = false;
                        td = new TagData();

                        // Every inventory tag starts out marked as an EPC-bank read; the access
                        // handlers overwrite the bank later.
                        td.MemoryBank = MEMORY_BANK.MEMORY_BANK_EPC;

                        int index = 0;
                        // Two ID layouts are recognised. A leading 0x8D means a fixed 12-byte ID
                        // in bytes 1 to 12, and the field loop starts at byte 13. Otherwise the
                        // layout with 0xF1 in byte 1 is tried; if neither matches, TagID is left
                        // unset and the field loop starts at byte 0.
                        if (packet_s.payload[0] == 0x8D)
                        {
                            byte[] epcBytes = new byte[12];
                            for (int i = 0; i < 12; i++)
                            {
                                epcBytes[i] = packet_s.payload[i + 1];
                            }
                            // BitConverter.ToString gives pairs of uppercase hex digits joined by
                            // dashes; removing the dashes leaves 24 plain hex digits for the 12
                            // bytes.
                            td.TagID = BitConverter.ToString(epcBytes).Replace("-", "");
                            index = 13;
                        }
                        else if (packet_s.payload[1] == 0xf1)
                        {
                            // Bytes 2-3 and 4-5 are each read high byte first. When the second
                            // value is a multiple of 8, the first is the number of ID bytes: 12,
                            // for example, gives the hex of bytes 6 to 17, 24 digits, and the
                            // field loop starts at byte 18.
                            UInt16 pcBits = (UInt16)((packet_s.payload[2] << 8) | packet_s.payload[3]);
                            UInt16 xpcBits = (UInt16)((packet_s.payload[4] << 8) | packet_s.payload[5]);

                            int epcLength;
                            if (xpcBits % 8 == 0)
                            {
                                //xpc is in full bytes and is present
                                epcLength = pcBits;

                                string tagID = "";
                                for (int i = 0; i < epcLength; i++)
                                {
                                    // X2 gives two uppercase hex digits per byte, so 0x0A becomes
                                    // 0A and the ID length is always twice the byte count.
                                    tagID += Convert.ToByte(packet_s.payload[i + 6]).ToString("X2");
                                }
                                td.TagID = tagID;
                            }
                            else
                            {
                                // Otherwise the ID is written bit by bit, most significant bit
                                // first, for xpcBits bits starting at byte 6, after a 0b prefix
                                // that ToUpper turns into 0B. For example 10 bits over bytes 0xA5
                                // 0xC0 give 0B1010010111. The field loop still starts at byte
                                // pcBits + 6.
                                string tagID = "0b";
                                epcLength = pcBits;
                                for (int i = 0; i < xpcBits; i++)
                                {
                                    // 0x80 shifted right by i % 8 walks the mask from bit 7 down
                                    // to bit 0 within a byte, and i / 8 moves to the next byte
                                    // every eight bits.
                                    byte bitMask = (byte)(0x80 >> (i % 8));
                                    if ((packet_s.payload[6 + i / 8] & bitMask) == 0)
                                    {
                                        tagID += "0";
                                    }
                                    else
                                    {
                                        tagID += "1";
                                    }
                                }
                                td.TagID = tagID.ToUpper();
                            }
                            index = epcLength + 6;// for epc data
                        }
                        // The seen time is the host clock when the packet is parsed, not a time
                        // sent by the module.
                        td.SeenTime = DateTime.Now;
                        // The rest is a run of type bytes, each followed by a value whose size the
                        // case fixes. The loop runs while index is below the packet's length
                        // field, not the payload array length. Types with an empty case and types
                        // with no case consume only their type byte.
                        while (index < packet_s.length)
                        {
                            byte Type = packet_s.payload[index++];
                            switch (Type)
                            {
                                // Types 0x89, 0x8E, 0x8A, 0x90, 0x94, 0x83 and 0x85 are stepped
                                // over by their fixed sizes (4, 2, 2, 4, 2, 8 and 8 bytes) without
                                // being read.
                                case 0x89:
                                    {
                                        index += 4;
                                        break;
                                    }
                                case 0x8E:
                                    {
                                        index += 2;
                                        break;
                                    }
                                case 0x8A:
                                    {
                                        index += 2;
                                        break;
                                    }
                                case 0x90:
                                    {
                                        index += 4;
                                        break;
                                    }
                                // Two-byte fields are read high byte first through left-to-right
                                // index++: bytes 0x01 0x02 give 258. The same pattern serves olio
                                // ID, channel index, seen count, PC, XPCW1 and CRC, and the
                                // largest possible value, 65535, still fits Convert.ToUInt16.
                                case 0x81:
                                    {
                                        int olioId = (packet_s.payload[index++] * 256) + packet_s.payload[index++];
                                        td.OlioID = System.Convert.ToUInt16(olioId);
                                        break;
                                    }
                                case 0x86:
                                    {
                                        // Peak RSSI is one byte reinterpreted as signed, so 0xC8
                                        // is stored as -56.
                                        td.PeakRSSI = (sbyte)packet_s.payload[index++];
                                        break;
                                    }
                                case 0x87:
                                    {
                                        int channelIndex = (packet_s.payload[index++] * 256) + packet_s.payload[index++];
                                        td.ChannelIndex = Convert.ToUInt16(channelIndex);
                                        break;
                                    }
                                case 0x88:
                                    {
                                        int Count = (packet_s.payload[index++] * 256) + packet_s.payload[index++];
                                        // A reported count of 0 is stored as 1, so every parsed
                                        // tag shows at least one sighting.
                                        td.TagSeenCount = ((Count == 0) ? System.Convert.ToUInt16(1) : System.Convert.ToUInt16(Count));
                                        break;
                                    }
                                case 0x8C:
                                    {
                                        int Pcw = (packet_s.payload[index++] * 256) + packet_s.payload[index++];
                                        td.PC = Convert.ToUInt16(Pcw);
                                        break;
                                    }
                                case 0x93:
                                    {
                                        int Xpcw1 = (packet_s.payload[index++] * 256) + packet_s.payload[index++];
                                        td.XPCW1 = Convert.ToUInt16(Xpcw1);
                                        //xpc and xpw2 present ingnored in API
                                        break;
                                    }
                                case 0x94:
                                    {
                                        index += 2;
                                        break;
                                    }
                                case 0x8B:
                                    {
                                        int Crc = (packet_s.payload[index++] * 256) + packet_s.payload[index++];
                                        td.CRC = Convert.ToUInt16(Crc);
                                        break;
                                    }
                                case 0x83:
                                    {
                                        index += 8;
                                        break;
                                    }
                                case 0x85:
                                    {
                                        index += 8;
                                        break;
                                    }
                                case 0xff:
                                    {
                                        // Phase is two bytes, high first, reinterpreted as signed:
                                        // 0xFF 0xFE gives 0xFFFE, stored as -2.
                                        UInt16 phase = (UInt16)(packet_s.payload[index++] << 8);
                                        phase |= (UInt16)packet_s.payload[index++];
                                        td.PhaseInfo = (Int16)phase;
                                        break;
                                    }
                                case 0x03:
                                    {
                                        // Skips one byte, then, if the next byte is 0x12, skips
                                        // one more and stores the byte after it in m_brandValid;
                                        // with any other byte only two bytes after the type are
                                        // consumed.
                                        index++;
                                        //user memory page tag
                                        if (packet_s.payload[index++] == 0x12)
                                        {
                                            index++;
                                            td.m_brandValid = packet_s.payload[index++];
                                        }
                                        break;
                                    }
                                case 0x82:
                                    {
                                        break;
                                    }
                                case 0x84:
                                    {
                                        break;
                                    }
                                case 0x8D://PH Already handled
                                    {
                                        break;
                                    }
                                case 0x8F:
                                    {
                                        break;
                                    }
                                case 0x91:
                                    {
                                        break;
                                    }
                                case 0x92:
                                    {
                                        break;
                                    }
                            }
                        }
                        // Plain inventory only: in access or post-filter mode this tag is kept in
                        // td for the replies that follow and is not queued here.
                        if (!IsAccessOperation && !IsPostFilterEnabled)
                        {
                            // The warning band runs from 90% of MaxTagCount, in integer math, up
                            // to one below it: with MaxTagCount 1000, counts 900 to 999 raise
                            // BUFFER_FULL_WARNING_EVENT. The check uses the count before this tag
                            // is added.
                            if (TagQueue != null && TagQueue.Count >= (TagStorageSettings.MaxTagCount * 90 / 100) && TagQueue.Count < TagStorageSettings.MaxTagCount)
                            {
                                EventQueue.Enqueue(NGE_EVENT_TYPE.BUFFER_FULL_WARNING_EVENT);
                            }
                            // At or above the limit one old tag is dropped before this one is
                            // added, so a queue at the limit stays there; with MaxTagCount 0 every
                            // tag raises BUFFER_FULL_EVENT and the queue holds just the latest
                            // tag. Only one entry goes per tag, so a queue already above the limit
                            // stays above it.
                            if (TagQueue != null && TagQueue.Count >= TagStorageSettings.MaxTagCount)
                            {
                                EventQueue.Enqueue(NGE_EVENT_TYPE.BUFFER_FULL_EVENT);
                                //MaxTagCount reaches then drop the oldest tag
                                TagData tagData = new TagData();
                                // TryDequeue overwrites the placeholder TagData, and the dropped
                                // tag is discarded.
                                TagQueue.TryDequeue(out tagData);
                            }
                            tagCount++;
                            TagQueue.Enqueue(td);
                            EventQueue.Enqueue(NGE_EVENT_TYPE.TAG_READ_EVENT);
                        }
                    }
                    else if (packet_s.type == (UInt16)OID_T.MSG_OID_INVENTORY_START_STATUS)
                    {
                        // This packet type arrives when an operation ends and carries its totals.
                        // The four totals are read in order through nGEutil starting at byte 0,
                        // and the stop cause is taken from payload byte 15.
                        _logger.Info("TagQueue Count:" + TagQueue.Count);
                        StartInfo3 startInfo = new StartInfo3();
                        int index = 0;
                        startInfo.totalTimeuS = nGEutil.readIn64BitValue(packet_s.payload, ref index);
                        startInfo.totalTags = nGEutil.readIn32BitValue(packet_s.payload, ref index);
                        startInfo.totalRounds = nGEutil.readIn16BitValue(packet_s.payload, ref index);
                        startInfo.doneState = nGEutil.readIn16BitValue(packet_s.payload, ref index);
                        UInt16 stopCause = packet_s.payload[15];

                        _logger.Info("NGEAPI total tags----------------------------------------:" + startInfo.totalTags);
                        // Stop causes are matched as exact values, so a payload with two cause
                        // bits set, such as 3, logs Unknown Stop Cause. The cause is only logged
                        // and does not change which event is queued.
                        switch (stopCause)
                        {
                            case 1: _logger.Info("Stopped due to host request (stop command)"); break;
                            case 2: _logger.Info("Stopped due to reaching olio loop count"); break;
                            case 4: _logger.Info("Stopped due to reaching dwell time"); break;
                            case 8: _logger.Info("Stopped due to reaching tag count"); break;
                            case 16: _logger.Info("Stopped due to GPIO trigger"); break;
                            case 32: _logger.Info("Stopped due to error"); break;
                            default: _logger.Info("Unknown Stop Cause"); break;
                        }
                        // When the stop belongs to a temperature request by Commands, no stop
                        // event is queued and the mode flags and ExpectedAccessPackets are left as
                        // they were.
                        if (!Commands.isTemperatureCall)//if isTemperatureCall not enqueue the Ev
                        {
                            // An access stop clears the step list and access mode and queues
                            // ACCESS_STOP_EVENT, then zeroes the olios unless GPI start is set.
                            // Any other stop is reported as an inventory stop and clears inventory
                            // and post-filter modes.
                            if (IsAccessOperation)
                            {
                                _logger.Info($"Read Event Access Stopped------------------------------------------------------");
                                IsAccessOperation = false;
                                AccessOptInfo.Clear();
                                this.EventQueue.Enqueue(NGE_EVENT_TYPE.ACCESS_STOP_EVENT);
                                if (!this.IsGpiStart)
                                    DisableOlios();
                            }
                            else
                            {
                                IsInventoryOperation = false;
                                IsPostFilterEnabled = false;
                                _logger.Info($"Inventory Stopped ------------------------------------------------------");
                                this.EventQueue.Enqueue(NGE_EVENT_TYPE.INVENTORY_STOP_EVENT);
                            }
                            // The 200 ms pause blocks this thread, so later packets wait in Rx's
                            // queue meanwhile; afterwards the expected reply count goes back to 0
                            // for the next operation.
                            Thread.Sleep(200);
                            ExpectedAccessPackets = 0;
                        }
                    }
                    else if (packet_s.type == (UInt16)OID_T.MSG_OID_TAG_ACCESS)
                    {
                        // Every access reply raises the per-tag reply count. Payload byte 0 is a
                        // step ID and byte 1 the result, 0 for success; a nonzero result is
                        // refined by GetAccessStatus, which may also use a further info byte.
                        numOfAccessPktReveiced++;
                        // With no step list the reply belongs to a single operation of type
                        // AccessOperationType. A reply with step ID 0 is ignored, and the continue
                        // at the end skips the sequence handling below.
                        if (AccessOptInfo == null || AccessOptInfo.Count == 0)
                        {
                            if (packet_s.payload[0] != 0)
                            {

                                switch (AccessOperationType)
                                {
                                    // Read: with post filtering, a successful read queues td
                                    // itself, not a copy, and nothing is counted; without it,
                                    // success is reported once the reply count reaches
                                    // ExpectedAccessPackets, and the first failure per tag is
                                    // reported. Nothing happens until an inventory packet has set
                                    // td.
                                    case (int)ACCESS_OPERATION_CODE.ACCESS_OPERATION_READ:
                                        {
                                            if (td != null)
                                            {
                                                if (IsPostFilterEnabled)
                                                {
                                                    if (packet_s.payload[1] == 0)
                                                    {
                                                        _logger.Info($"Post Filter Tag success--------------------------------------" + td.TagID);
                                                        TagQueue.Enqueue(td);
                                                        EventQueue.Enqueue(NGE_EVENT_TYPE.TAG_READ_EVENT);
                                                    }
                                                }
                                                else
                                                {
                                                    string resultData = String.Empty;
                                                    if (packet_s.payload[1] == 0)
                                                    {
                                                        _logger.Info("Tag Read success :" + td.TagID);
                                                        _logger.Info($"MemoryBank success--------------------------------------" + td.MemoryBank);
                                                        {
                                                            // With ExpectedAccessPackets 2, the first successful
                                                            // reply makes the count 1 and queues nothing; the
                                                            // second makes it 2, queues the data of that last
                                                            // reply and sets the count back to 0.
                                                            if (numOfAccessPktReveiced == ExpectedAccessPackets)
                                                            {

                                                                // The memory data is every payload byte after the
                                                                // step ID and result, as hex: payload 01 00 12 34
                                                                // gives 1234.
                                                                byte[] payload_Bytes = new byte[packet_s.payload.Length - 2];
                                                                Buffer.BlockCopy(packet_s.payload, 2, payload_Bytes, 0, payload_Bytes.Length);
                                                                for (int i = 0; i < payload_Bytes.Length; i++)
                                                                {
                                                                    resultData += Convert.ToByte(payload_Bytes[i]).ToString("X2");
                                                                }
                                                                td.MemoryBankData = resultData;
                                                                td.MemoryBank = (MEMORY_BANK)SelectedMemoryBankAccessOperation;
                                                                td.MemoryBankDataOffset = MemoryBankOffSet;
                                                                SuccessCount++;
                                                                // A copy is queued so that later replies, which keep
                                                                // writing into td, do not change a result already
                                                                // handed to the tag queue.
                                                                TagData tagData = GetTagDataForAccessOperation(td);
                                                                TagQueue.Enqueue(tagData);
                                                                IsAccessOperationtagEnqueued = true;
                                                                EventQueue.Enqueue(NGE_EVENT_TYPE.TAG_READ_EVENT);
                                                                numOfAccessPktReveiced = 0;
                                                                _logger.Info($"Tag Queued.");
                                                                _logger.Info($"MemoryBankData :" + td.MemoryBankData);
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        _logger.Info("Tag Read failed : " + td.TagID);
                                                        _logger.Info($"MemoryBank failed : " + td.MemoryBank);
                                                        {
                                                            if (isFailuerAccessPktQueueed == false)
                                                            {
                                                                try
                                                                {
                                                                    // For reads the info byte is payload[3] when the
                                                                    // payload has more than three bytes, otherwise 0 is
                                                                    // passed. The try discards any exception from the
                                                                    // mapping, so the failure record is still queued.
                                                                    if (packet_s.payload.Length > 3)
                                                                    {
                                                                        RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_READ, packet_s.payload[1], packet_s.payload[3]);
                                                                        td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                                                    }
                                                                    else
                                                                    {
                                                                        RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_READ, packet_s.payload[1], 0);
                                                                        td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                                                    }
                                                                }
                                                                catch { }
                                                                td.AccessOptErrorCode = packet_s.payload[1];
                                                                td.MemoryBank = (MEMORY_BANK)SelectedMemoryBankAccessOperation;
                                                                td.MemoryBankDataOffset = MemoryBankOffSet;
                                                                FailureCount++;
                                                                TagData tagData = GetTagDataForAccessOperation(td);
                                                                TagQueue.Enqueue(tagData);
                                                                IsAccessOperationtagEnqueued = true;
                                                                EventQueue.Enqueue(NGE_EVENT_TYPE.TAG_READ_EVENT);
                                                                numOfAccessPktReveiced = 0;
                                                                // Set after the first failure so further failing
                                                                // replies for the same tag are not queued again; the
                                                                // next inventory packet clears it.
                                                                isFailuerAccessPktQueueed = true;
                                                                _logger.Info($"Tag Queued.");
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            break;
                                        }
                                    // Multi-word write: failures use info byte payload[2] and are
                                    // recorded as ACCESS_OPERATION_WRITE; success is reported only
                                    // on the final expected reply, with the status set to
                                    // ACCESS_SUCCESS.
                                    case (int)ACCESS_OPERATION_CODE.ACCESS_OPERATION_MULTI_WORD_WRITE:
                                        {
                                            if (packet_s.payload[1] != 0)
                                            {//failure
                                                _logger.Info($"Write Access packet failure--------------------------------------" + td.AccessOptErrorCode);
                                                _logger.Info("Write Access failure--------------------------------------" + td.TagID);
                                                _logger.Info($"Write Access FailureCount--------------------------------------" + FailureCount);

                                                if (isFailuerAccessPktQueueed == false)
                                                {
                                                    if (packet_s.payload.Length > 2)
                                                    {
                                                        RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_MULTI_WORD_WRITE, packet_s.payload[1], packet_s.payload[2]);
                                                        td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                                    }
                                                    else
                                                    {
                                                        RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_MULTI_WORD_WRITE, packet_s.payload[1], 0);
                                                        td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);

                                                    }
                                                    _logger.Info($"Write Access FailureCount--------------------------------------" + td.m_eOpStatus.ToString("F"));

                                                    td.AccessOptErrorCode = packet_s.payload[1];
                                                    td.MemoryBank = (MEMORY_BANK)SelectedMemoryBankAccessOperation;
                                                    isFailuerAccessPktQueueed = true;
                                                    // The op code recorded is the plain write code, not
                                                    // the multi-word one, so consumers see multi-word
                                                    // writes as writes.
                                                    td.m_eOpCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_WRITE;
                                                    FailureCount++;
                                                    TagData tagData = GetTagDataForAccessOperation(td);

                                                    TagQueue.Enqueue(tagData);
                                                    EventQueue.Enqueue(NGE_EVENT_TYPE.TAG_READ_EVENT);
                                                    IsAccessOperationtagEnqueued = true;
                                                    _logger.Info($"Tag Queued");
                                                }
                                            }
                                            else
                                            {
                                                _logger.Info($"Write Access success--------------------------------------" + td.TagID);
                                                _logger.Info($"Write Access SuccessCount--------------------------------------" + SuccessCount);

                                                //success
                                                if (numOfAccessPktReveiced == ExpectedAccessPackets)
                                                {
                                                    td.MemoryBank = (MEMORY_BANK)SelectedMemoryBankAccessOperation;
                                                    td.m_eOpCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_WRITE;
                                                    td.m_eOpStatus = ACCESS_OPERATION_STATUS.ACCESS_SUCCESS;
                                                    numOfAccessPktReveiced = 0;
                                                    SuccessCount++;
                                                    TagData tagData = GetTagDataForAccessOperation(td);
                                                    TagQueue.Enqueue(tagData);
                                                    EventQueue.Enqueue(NGE_EVENT_TYPE.TAG_READ_EVENT);
                                                    IsAccessOperationtagEnqueued = true;
                                                    _logger.Info($"Tag Queued");
                                                }
                                            }
                                            break;
                                        }
                                    // Kill, lock and write follow the same scheme: one failure
                                    // record per tag, and a success record on the final expected
                                    // reply. These cases do not set m_eOpCode, so the copy carries
                                    // whatever op code td already had.
                                    case (int)ACCESS_OPERATION_CODE.ACCESS_OPERATION_KILL:
                                        {
                                            if (packet_s.payload[1] != 0)
                                            {
                                                if (isFailuerAccessPktQueueed == false)
                                                {
                                                    if (packet_s.payload.Length > 2)
                                                    {
                                                        RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_KILL, packet_s.payload[1], packet_s.payload[2]);
                                                        td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                                    }
                                                    else
                                                    {
                                                        RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_KILL, packet_s.payload[1], 0);
                                                        td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);

                                                    }
                                                    td.AccessOptErrorCode = packet_s.payload[1];
                                                    td.MemoryBank = (MEMORY_BANK)SelectedMemoryBankAccessOperation;
                                                    isFailuerAccessPktQueueed = true;
                                                    FailureCount++;
                                                    TagData tagData = GetTagDataForAccessOperation(td);
                                                    TagQueue.Enqueue(tagData);
                                                    IsAccessOperationtagEnqueued = true;
                                                    EventQueue.Enqueue(NGE_EVENT_TYPE.TAG_READ_EVENT);
                                                }
                                            }
                                            else
                                            {
                                                //success
                                                if (numOfAccessPktReveiced == ExpectedAccessPackets)
                                                {
                                                    td.MemoryBank = (MEMORY_BANK)SelectedMemoryBankAccessOperation;
                                                    numOfAccessPktReveiced = 0;
                                                    SuccessCount++;
                                                    TagData tagData = GetTagDataForAccessOperation(td);
                                                    TagQueue.Enqueue(tagData);
                                                    IsAccessOperationtagEnqueued = true;
                                                    EventQueue.Enqueue(NGE_EVENT_TYPE.TAG_READ_EVENT);
                                                }
                                            }
                                            break;
                                        }
                                    case (int)ACCESS_OPERATION_CODE.ACCESS_OPERATION_LOCK:
                                        {
                                            if (packet_s.payload[1] != 0)
                                            {
                                                if (isFailuerAccessPktQueueed == false)
                                                {
                                                    if (packet_s.payload.Length > 2)
                                                    {
                                                        RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_LOCK, packet_s.payload[1], packet_s.payload[2]);
                                                        td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                                    }
                                                    else
                                                    {
                                                        RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_LOCK, packet_s.payload[1], 0);
                                                        td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);

                                                    }
                                                    td.AccessOptErrorCode = packet_s.payload[1];
                                                    td.MemoryBank = (MEMORY_BANK)SelectedMemoryBankAccessOperation;
                                                    FailureCount++;
                                                    TagData tagData = GetTagDataForAccessOperation(td);
                                                    TagQueue.Enqueue(tagData);
                                                    IsAccessOperationtagEnqueued = true;
                                                    EventQueue.Enqueue(NGE_EVENT_TYPE.TAG_READ_EVENT);
                                                    isFailuerAccessPktQueueed = true;
                                                    _logger.Info("Lock of failed---------------------------------");
                                                }
                                            }
                                            else
                                            {
                                                //success
                                                if (numOfAccessPktReveiced == ExpectedAccessPackets)
                                                {
                                                    td.MemoryBank = (MEMORY_BANK)SelectedMemoryBankAccessOperation;
                                                    SuccessCount++;
                                                    TagData tagData = GetTagDataForAccessOperation(td);
                                                    TagQueue.Enqueue(tagData);
                                                    IsAccessOperationtagEnqueued = true;
                                                    EventQueue.Enqueue(NGE_EVENT_TYPE.TAG_READ_EVENT);
                                                }
                                                _logger.Info("Lock of done---------------------------------");
                                            }
                                            break;
                                        }
                                    case (int)ACCESS_OPERATION_CODE.ACCESS_OPERATION_WRITE:
                                        {
                                            if (packet_s.payload[1] != 0)
                                            {
                                                if (isFailuerAccessPktQueueed == false)
                                                {
                                                    if (packet_s.payload.Length > 2)
                                                    {
                                                        RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_WRITE, packet_s.payload[1], packet_s.payload[2]);
                                                        td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                                    }
                                                    else
                                                    {
                                                        RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_WRITE, packet_s.payload[1], 0);
                                                        td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                                    }
                                                    td.AccessOptErrorCode = packet_s.payload[1];
                                                    td.MemoryBank = (MEMORY_BANK)SelectedMemoryBankAccessOperation;
                                                    isFailuerAccessPktQueueed = true;
                                                    FailureCount++;
                                                    TagData tagData = GetTagDataForAccessOperation(td);
                                                    TagQueue.Enqueue(tagData);
                                                    IsAccessOperationtagEnqueued = true;
                                                    EventQueue.Enqueue(NGE_EVENT_TYPE.TAG_READ_EVENT);
                                                }
                                            }
                                            else
                                            {
                                                //success
                                                if (numOfAccessPktReveiced == ExpectedAccessPackets)
                                                {
                                                    td.MemoryBank = (MEMORY_BANK)SelectedMemoryBankAccessOperation;
                                                    numOfAccessPktReveiced = 0;
                                                    SuccessCount++;
                                                    TagData tagData = GetTagDataForAccessOperation(td);
                                                    TagQueue.Enqueue(tagData);
                                                    IsAccessOperationtagEnqueued = true;
                                                    EventQueue.Enqueue(NGE_EVENT_TYPE.TAG_READ_EVENT);
                                                }
                                            }
                                            break;
                                        }
                                    // Block write and block erase share a case; both map failures
                                    // with the block-erase op type, which GetAccessStatus treats
                                    // like any other non-write type.
                                    case (int)ACCESS_OPERATION_CODE.ACCESS_OPERATION_BLOCK_WRITE:
                                    case (int)ACCESS_OPERATION_CODE.ACCESS_OPERATION_BLOCK_ERASE:
                                        {
                                            if (packet_s.payload[1] != 0)
                                            {
                                                _logger.Info($"BlockWrite Access packet failure--------------------------------------" + td.AccessOptErrorCode);
                                                _logger.Info("BlockWrite Access failure--------------------------------------" + td.TagID);
                                                _logger.Info($"BlockWrite Access FailureCount--------------------------------------" + FailureCount);
                                                if (isFailuerAccessPktQueueed == false)
                                                {
                                                    if (packet_s.payload.Length > 2)
                                                    {
                                                        RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_BLOCK_ERASE, packet_s.payload[1], packet_s.payload[2]);
                                                        td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                                    }
                                                    else
                                                    {
                                                        RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_BLOCK_ERASE, packet_s.payload[1], 0);
                                                        td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);

                                                    }
                                                    _logger.Info($"BlockWrite Accessfailed--------------------------------------" + td.m_eOpStatus.ToString("f"));
                                                    td.AccessOptErrorCode = packet_s.payload[1];
                                                    td.MemoryBank = (MEMORY_BANK)SelectedMemoryBankAccessOperation;
                                                    isFailuerAccessPktQueueed = true;
                                                    FailureCount++;
                                                    TagData tagData = GetTagDataForAccessOperation(td);
                                                    TagQueue.Enqueue(tagData);
                                                    _logger.Info($"Tag Queued");
                                                    IsAccessOperationtagEnqueued = true;
                                                    EventQueue.Enqueue(NGE_EVENT_TYPE.TAG_READ_EVENT);
                                                }
                                            }
                                            else
                                            {
                                                _logger.Info($"BlockWrite Access Success--------------------------------------" + td.TagID);
                                                //success
                                                if (numOfAccessPktReveiced == ExpectedAccessPackets)
                                                {
                                                    td.MemoryBank = (MEMORY_BANK)SelectedMemoryBankAccessOperation;
                                                    numOfAccessPktReveiced = 0;
                                                    SuccessCount++;
                                                    TagData tagData = GetTagDataForAccessOperation(td);
                                                    TagQueue.Enqueue(tagData);
                                                    _logger.Info($"Tag Queued");
                                                    IsAccessOperationtagEnqueued = true;
                                                    EventQueue.Enqueue(NGE_EVENT_TYPE.TAG_READ_EVENT);
                                                }
                                            }
                                            break;
                                        }
                                    // Block permalock records its op code on both outcomes and, on
                                    // success, also keeps the payload bytes from index 2 onward as
                                    // hex memory data when there are any.
                                    case (int)ACCESS_OPERATION_CODE.ACCESS_OPERATION_BLOCK_PERMALOCK:
                                        {
                                            if (packet_s.payload[1] != 0)
                                            {
                                                if (isFailuerAccessPktQueueed == false)
                                                {
                                                    if (packet_s.payload.Length > 2)
                                                    {
                                                        RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_BLOCK_ERASE, packet_s.payload[1], packet_s.payload[2]);
                                                        td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                                    }
                                                    else
                                                    {
                                                        RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_BLOCK_ERASE, packet_s.payload[1], 0);
                                                        td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);

                                                    }
                                                    td.AccessOptErrorCode = packet_s.payload[1];
                                                    td.m_eOpCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_BLOCK_PERMALOCK;
                                                    td.MemoryBank = (MEMORY_BANK)SelectedMemoryBankAccessOperation;
                                                    isFailuerAccessPktQueueed = true;
                                                    FailureCount++;
                                                    TagData tagData = GetTagDataForAccessOperation(td);
                                                    TagQueue.Enqueue(tagData);
                                                    IsAccessOperationtagEnqueued = true;
                                                    EventQueue.Enqueue(NGE_EVENT_TYPE.TAG_READ_EVENT);
                                                    _logger.Info($"Write Access failed--------------------------------------" + td.TagID);
                                                    _logger.Info($"Write Accessfailed--------------------------------------" + td.m_eOpStatus.ToString("f"));
                                                }
                                            }
                                            else
                                            {
                                                //success
                                                if (numOfAccessPktReveiced == ExpectedAccessPackets)
                                                {
                                                    _logger.Info($"Write Access Success--------------------------------------" + td.TagID);
                                                    td.MemoryBank = (MEMORY_BANK)SelectedMemoryBankAccessOperation;
                                                    td.m_eOpCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_BLOCK_PERMALOCK;
                                                    numOfAccessPktReveiced = 0;
                                                    // A success reply with only the ID and result bytes
                                                    // leaves td.MemoryBankData as it was.
                                                    if (packet_s.payload.Length > 2)
                                                    {
                                                        string MemoryBankData = string.Empty;
                                                        for (int j = 2; j < packet_s.payload.Length; j++)
                                                        {
                                                            MemoryBankData += Convert.ToByte(packet_s.payload[j]).ToString("X2");
                                                        }
                                                        td.MemoryBankData = (MemoryBankData);
                                                    }
                                                    SuccessCount++;
                                                    TagData tagData = GetTagDataForAccessOperation(td);
                                                    TagQueue.Enqueue(tagData);
                                                    IsAccessOperationtagEnqueued = true;
                                                    EventQueue.Enqueue(NGE_EVENT_TYPE.TAG_READ_EVENT);
                                                }
                                            }
                                            break;
                                        }
                                    // NXP change-config: on success with at least four payload
                                    // bytes, bytes 2 and 3 become ControlData high byte first on
                                    // either CPU byte order, so 0x12 0x34 give 0x1234; the status
                                    // is set to ACCESS_SUCCESS.
                                    case (int)ACCESS_OPERATION_CODE.ACCESS_OPERATION_NXP_CHANGE_CONFIG:
                                        {
                                            if (packet_s.payload[1] != 0)
                                            {
                                                if (isFailuerAccessPktQueueed == false)
                                                {
                                                    if (packet_s.payload.Length > 2)
                                                    {
                                                        RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_NXP_CHANGE_CONFIG, packet_s.payload[1], packet_s.payload[2]);
                                                        td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                                    }
                                                    else
                                                    {
                                                        RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_NXP_CHANGE_CONFIG, packet_s.payload[1], 0);
                                                        td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                                    }
                                                    _logger.Info("NXP_CHANGE_CONFIG_OP fall--------------------------------------" + td.TagID);
                                                    _logger.Info("NXP_CHANGE_CONFIG_OP fall--------------------------------------" + td.m_eOpStatus.ToString("f"));
                                                    td.AccessOptErrorCode = packet_s.payload[1];
                                                    td.m_eOpCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_NXP_CHANGE_CONFIG;
                                                    isFailuerAccessPktQueueed = true;
                                                    FailureCount++;
                                                    TagData tagData = GetTagDataForAccessOperation(td);
                                                    TagQueue.Enqueue(tagData);
                                                    EventQueue.Enqueue(NGE_EVENT_TYPE.TAG_READ_EVENT);
                                                    IsAccessOperationtagEnqueued = true;
                                                }
                                            }
                                            else
                                            {
                                                if (numOfAccessPktReveiced == ExpectedAccessPackets)
                                                {
                                                    _logger.Info("NXP_CHANGE_CONFIG_OP success--------------------------------------" + td.TagID);
                                                    if (packet_s.payload.Length >= 4)
                                                    {
                                                        if (BitConverter.IsLittleEndian)
                                                        {
                                                            // On a little-endian CPU BitConverter reads the
                                                            // first array element as the low byte, so the bytes
                                                            // are passed swapped to keep payload[2] as the high
                                                            // byte.
                                                            td.ControlData = BitConverter.ToUInt16(new Byte[] { packet_s.payload[3], packet_s.payload[2] }, 0);
                                                        }
                                                        else
                                                        {
                                                            td.ControlData = BitConverter.ToUInt16(new Byte[] { packet_s.payload[2], packet_s.payload[3] }, 0);
                                                        }
                                                    }
                                                    numOfAccessPktReveiced = 0;
                                                    td.m_eOpCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_NXP_CHANGE_CONFIG;
                                                    td.m_eOpStatus = ACCESS_OPERATION_STATUS.ACCESS_SUCCESS;
                                                    SuccessCount++;
                                                    TagData tagData = GetTagDataForAccessOperation(td);
                                                    TagQueue.Enqueue(tagData);
                                                    IsAccessOperationtagEnqueued = true;
                                                    EventQueue.Enqueue(NGE_EVENT_TYPE.TAG_READ_EVENT);
                                                }
                                            }
                                            break;
                                        }
                                    // Impinj QT: the op code recorded on both outcomes is QT read
                                    // or QT write according to ImpinjQTRead, and ControlData is
                                    // decoded as in the change-config case.
                                    case (int)ACCESS_OPERATION_CODE.ACCESS_OPERATION_IMPINJ_QT_READ_WRITE:
                                        {
                                            if (packet_s.payload[1] != 0)
                                            {
                                                if (isFailuerAccessPktQueueed == false)
                                                {
                                                    if (packet_s.payload.Length > 2)
                                                    {
                                                        RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_IMPINJ_QT_READ_WRITE, packet_s.payload[1], packet_s.payload[2]);
                                                        td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                                    }
                                                    else
                                                    {
                                                        RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_IMPINJ_QT_READ_WRITE, packet_s.payload[1], 0);
                                                        td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);

                                                    }
                                                    _logger.Info($"Imping fall--------------------------------------" + td.TagID);
                                                    _logger.Info($"Imping fall--------------------------------------" + td.AccessOptErrorCode.ToString("f"));
                                                    td.AccessOptErrorCode = packet_s.payload[1];
                                                    td.m_eOpCode = ImpinjQTRead ? ACCESS_OPERATION_CODE.ACCESS_OPERATION_IMPINJ_QT_READ : ACCESS_OPERATION_CODE.ACCESS_OPERATION_IMPINJ_QT_WRITE;
                                                    isFailuerAccessPktQueueed = true;
                                                    FailureCount++;
                                                    TagData tagData = GetTagDataForAccessOperation(td);
                                                    TagQueue.Enqueue(tagData);
                                                    EventQueue.Enqueue(NGE_EVENT_TYPE.TAG_READ_EVENT);
                                                    IsAccessOperationtagEnqueued = true;
                                                }
                                            }
                                            else
                                            {
                                                if (numOfAccessPktReveiced == ExpectedAccessPackets)
                                                {
                                                    _logger.Info($"Imping success--------------------------------------" + td.TagID);
                                                    if (packet_s.payload.Length >= 4)
                                                    {
                                                        if (BitConverter.IsLittleEndian)
                                                        {
                                                            td.ControlData = BitConverter.ToUInt16(new Byte[] { packet_s.payload[3], packet_s.payload[2] }, 0);
                                                        }
                                                        else
                                                        {
                                                            td.ControlData = BitConverter.ToUInt16(new Byte[] { packet_s.payload[2], packet_s.payload[3] }, 0);
                                                        }
                                                    }
                                                    td.m_eOpCode = ImpinjQTRead ? ACCESS_OPERATION_CODE.ACCESS_OPERATION_IMPINJ_QT_READ : ACCESS_OPERATION_CODE.ACCESS_OPERATION_IMPINJ_QT_WRITE;
                                                    td.m_eOpStatus = ACCESS_OPERATION_STATUS.ACCESS_SUCCESS;
                                                    numOfAccessPktReveiced = 0;
                                                    SuccessCount++;
                                                    TagData tagData = GetTagDataForAccessOperation(td);
                                                    TagQueue.Enqueue(tagData);
                                                    EventQueue.Enqueue(NGE_EVENT_TYPE.TAG_READ_EVENT);
                                                    IsAccessOperationtagEnqueued = true;
                                                }
                                            }
                                            break;
                                        }
                                    // NXP read protect, reset read protect and set EAS record
                                    // their own op code, and on the final expected success reply
                                    // set the status to ACCESS_SUCCESS.
                                    case (int)ACCESS_OPERATION_CODE.ACCESS_OPERATION_NXP_READ_PROTECT:
                                        {
                                            if (packet_s.payload[1] != 0)
                                            {
                                                if (isFailuerAccessPktQueueed == false)
                                                {
                                                    if (packet_s.payload.Length > 2)
                                                    {
                                                        RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_NXP_READ_PROTECT, packet_s.payload[1], packet_s.payload[2]);
                                                        td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                                        _logger.Info($"NXP_READ_PROTECT_OP fail--------------------------------------" + td.m_eOpStatus.ToString("f"));
                                                    }
                                                    else
                                                    {
                                                        RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_NXP_READ_PROTECT, packet_s.payload[1], 0);
                                                        td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                                        _logger.Info($"NXP_READ_PROTECT_OP fail--------------------------------------" + td.m_eOpStatus.ToString("f"));
                                                    }
                                                    td.AccessOptErrorCode = packet_s.payload[1];
                                                    td.m_eOpCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_NXP_READ_PROTECT;
                                                    isFailuerAccessPktQueueed = true;
                                                    FailureCount++;
                                                    TagData tagData = GetTagDataForAccessOperation(td);
                                                    TagQueue.Enqueue(tagData);
                                                    EventQueue.Enqueue(NGE_EVENT_TYPE.TAG_READ_EVENT);
                                                    IsAccessOperationtagEnqueued = true;
                                                }
                                            }
                                            else
                                            {
                                                _logger.Info($"NXP_READ_PROTECT_OP success--------------------------------------" + td.TagID);
                                                //success
                                                if (numOfAccessPktReveiced == ExpectedAccessPackets)
                                                {
                                                    numOfAccessPktReveiced = 0;
                                                    td.m_eOpStatus = ACCESS_OPERATION_STATUS.ACCESS_SUCCESS;
                                                    td.m_eOpCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_NXP_READ_PROTECT;
                                                    SuccessCount++;
                                                    TagData tagData = GetTagDataForAccessOperation(td);
                                                    TagQueue.Enqueue(tagData);
                                                    IsAccessOperationtagEnqueued = true;
                                                    EventQueue.Enqueue(NGE_EVENT_TYPE.TAG_READ_EVENT);
                                                }
                                            }
                                            break;
                                        }
                                    case (int)ACCESS_OPERATION_CODE.ACCESS_OPERATION_NXP_RESET_READ_PROTECT:
                                        {
                                            if (packet_s.payload[1] != 0)
                                            {
                                                if (isFailuerAccessPktQueueed == false)
                                                {
                                                    if (packet_s.payload.Length > 2)
                                                    {
                                                        RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_NXP_RESET_READ_PROTECT, packet_s.payload[1], packet_s.payload[2]);
                                                        td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                                        _logger.Info($"NXP_RESET_READ_PROTECT_OP fail--------------------------------------" + td.m_eOpStatus.ToString("f"));

                                                    }
                                                    else
                                                    {
                                                        RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_NXP_RESET_READ_PROTECT, packet_s.payload[1], 0);
                                                        td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                                        _logger.Info($"NXP_RESET_READ_PROTECT_OP fail--------------------------------------" + td.m_eOpStatus.ToString("f"));

                                                    }
                                                    td.AccessOptErrorCode = packet_s.payload[1];
                                                    td.m_eOpCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_NXP_RESET_READ_PROTECT;
                                                    isFailuerAccessPktQueueed = true;
                                                    FailureCount++;
                                                    TagData tagData = GetTagDataForAccessOperation(td);
                                                    TagQueue.Enqueue(tagData);
                                                    EventQueue.Enqueue(NGE_EVENT_TYPE.TAG_READ_EVENT);
                                                    IsAccessOperationtagEnqueued = true;
                                                }
                                            }
                                            else
                                            {
                                                _logger.Info($"NXP_READ_PROTECT_OP success--------------------------------------" + td.TagID);
                                                //success
                                                if (numOfAccessPktReveiced == ExpectedAccessPackets)
                                                {
                                                    numOfAccessPktReveiced = 0;
                                                    td.m_eOpStatus = ACCESS_OPERATION_STATUS.ACCESS_SUCCESS;
                                                    td.m_eOpCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_NXP_RESET_READ_PROTECT;
                                                    SuccessCount++;
                                                    TagData tagData = GetTagDataForAccessOperation(td);
                                                    TagQueue.Enqueue(tagData);
                                                    IsAccessOperationtagEnqueued = true;
                                                    EventQueue.Enqueue(NGE_EVENT_TYPE.TAG_READ_EVENT);
                                                }
                                            }
                                            break;
                                        }
                                    // Set EAS maps failures with the reset-read-protect op type,
                                    // which gives the same mapping as any other non-write type.
                                    case (int)ACCESS_OPERATION_CODE.ACCESS_OPERATION_NXP_SET_EAS:
                                        {
                                            if (packet_s.payload[1] != 0)
                                            {
                                                if (isFailuerAccessPktQueueed == false)
                                                {
                                                    if (packet_s.payload.Length > 2)
                                                    {
                                                        RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_NXP_RESET_READ_PROTECT, packet_s.payload[1], packet_s.payload[2]);
                                                        td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                                        _logger.Info($"NXP_CHANGE_EAS_OP fail--------------------------------------" + td.m_eOpStatus.ToString("f"));

                                                    }
                                                    else
                                                    {
                                                        RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_NXP_RESET_READ_PROTECT, packet_s.payload[1], 0);
                                                        td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                                        _logger.Info($"NXP_CHANGE_EAS_OP fail--------------------------------------" + td.m_eOpStatus.ToString("f"));

                                                    }
                                                    td.AccessOptErrorCode = packet_s.payload[1];
                                                    td.m_eOpCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_NXP_SET_EAS;
                                                    isFailuerAccessPktQueueed = true;
                                                    FailureCount++;
                                                    TagData tagData = GetTagDataForAccessOperation(td);
                                                    TagQueue.Enqueue(tagData);
                                                    EventQueue.Enqueue(NGE_EVENT_TYPE.TAG_READ_EVENT);
                                                    IsAccessOperationtagEnqueued = true;
                                                }
                                            }
                                            else
                                            {
                                                _logger.Info($"ACCESS_OPERATION_NXP_SET_EAS success--------------------------------------" + td.TagID);
                                                //success
                                                if (numOfAccessPktReveiced == ExpectedAccessPackets)
                                                {
                                                    numOfAccessPktReveiced = 0;
                                                    td.m_eOpStatus = ACCESS_OPERATION_STATUS.ACCESS_SUCCESS;
                                                    td.m_eOpCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_NXP_SET_EAS;
                                                    SuccessCount++;
                                                    TagData tagData = GetTagDataForAccessOperation(td);
                                                    TagQueue.Enqueue(tagData);
                                                    IsAccessOperationtagEnqueued = true;
                                                    EventQueue.Enqueue(NGE_EVENT_TYPE.TAG_READ_EVENT);
                                                }
                                            }
                                            break;
                                        }
                                    // Unknown operation types are ignored, though the reply still
                                    // counted toward the per-tag reply count.
                                    default:
                                        {
                                            break;
                                        }
                                }
                            }
                            // Ends the single-operation path; the sequence handling below runs
                            // only when AccessOptInfo has entries.
                            continue;
                        }

                        // Sequence path: payload[0] is the step number counted from 1, so step 2
                        // selects AccessOptInfo[1]; step 0 is left unhandled.
                        _logger.Info($"Access seq ID --------------------------------------" + packet_s.payload[0]);
                        if (packet_s.payload[0] == 0)//pwd Async
                        {
                        }
                        else
                        {
                            // A step ID different from the previous reply's marks a new step, so
                            // only the first reply of each step is counted or queued. tagSeqId is
                            // -1 after each inventory packet, so the first step for a new tag
                            // always counts.
                            if (tagSeqId != packet_s.payload[0])
                            {
                                QueueAccessTag = true;
                            }
                            else
                            {
                                QueueAccessTag = false;

                            }
                            tagSeqId = packet_s.payload[0];
                            // The step ID indexes AccessOptInfo directly, so it must lie between 1
                            // and the list's count.
                            switch (AccessOptInfo[tagSeqId - 1].AccessOpType)
                            {
                                // Read step: on success the data is written to td on every reply
                                // but queued and counted only for the first reply of the step. A
                                // failed read step is counted once but queues no record; the bank
                                // comes from the step's ReadStruct.
                                case (int)ACCESS_OPERATION_CODE.ACCESS_OPERATION_READ:
                                    {
                                        if (td != null)
                                        {
                                            string resultData = String.Empty;
                                            if (packet_s.payload[1] == 0)
                                            {
                                                _logger.Info("Read Access seq success--------------------------------------" + td.TagID);


                                                // Same hex conversion as the single-operation read:
                                                // every byte after the step ID and result, two
                                                // digits each.
                                                byte[] payload_Bytes = new byte[packet_s.payload.Length - 2];
                                                Buffer.BlockCopy(packet_s.payload, 2, payload_Bytes, 0, payload_Bytes.Length);
                                                for (int i = 0; i < payload_Bytes.Length; i++)
                                                {
                                                    resultData += Convert.ToByte(payload_Bytes[i]).ToString("X2");
                                                }
                                                td.MemoryBankData = (resultData);
                                                td.MemoryBank = (MEMORY_BANK)AccessOptInfo[tagSeqId - 1].ReadStruct.membank;
                                                td.m_eOpCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_READ;
                                                if (QueueAccessTag == true)
                                                {
                                                    TagData tagData = GetTagDataForAccessOperation(td);
                                                    TagQueue.Enqueue(tagData);
                                                    QueueAccessTag = false;
                                                    _logger.Info($"MemoryBank success--------------------------------------" + td.MemoryBank);
                                                    _logger.Info("MemoryBankData --------------------------------------" + td.MemoryBankData);

                                                    IsAccessOperationtagEnqueued = true;
                                                    EventQueue.Enqueue(NGE_EVENT_TYPE.TAG_READ_EVENT);
                                                    SuccessCount++;
                                                }
                                            }
                                            else
                                            {
                                                if (packet_s.payload.Length > 2)
                                                {
                                                    RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_READ, packet_s.payload[1], packet_s.payload[2]);
                                                    td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                                }
                                                else
                                                {
                                                    RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_READ, packet_s.payload[1], 0);
                                                    td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                                }
                                                td.AccessOptErrorCode = packet_s.payload[1];
                                                td.MemoryBank = (MEMORY_BANK)AccessOptInfo[tagSeqId - 1].ReadStruct.membank;
                                                if (QueueAccessTag == true)
                                                {
                                                    QueueAccessTag = false;
                                                    FailureCount++;
                                                    _logger.Info("Read Access seq failure--------------------------------------" + td.TagID + " " + td.AccessOptErrorCode);
                                                }
                                            }
                                            // Set even when nothing was queued, for example after
                                            // a failed read step.
                                            IsAccessOperationtagEnqueued = true;
                                        }
                                        break;
                                    }
                                // The write-type steps (multi-word write, kill, lock, write) share
                                // one shape: a failure updates td's status and counts once per
                                // step without queuing a record, and a success queues one copy
                                // with the step's op code.
                                case (int)ACCESS_OPERATION_CODE.ACCESS_OPERATION_MULTI_WORD_WRITE:
                                    {
                                        if (packet_s.payload[1] != 0)
                                        {//failure
                                            if (packet_s.payload.Length > 2)
                                            {
                                                RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_MULTI_WORD_WRITE, packet_s.payload[1], packet_s.payload[2]);
                                                td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                            }
                                            else
                                            {
                                                RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_MULTI_WORD_WRITE, packet_s.payload[1], 0);
                                                td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                            }
                                            td.AccessOptErrorCode = packet_s.payload[1];
                                            td.MemoryBank = (MEMORY_BANK)AccessOptInfo[tagSeqId - 1].multiWordWriteStruct.membank;
                                            if (QueueAccessTag == true)
                                            {
                                                QueueAccessTag = false;
                                                FailureCount++;
                                                _logger.Info("Write Access seq failure--------------------------------------" + td.TagID);
                                            }

                                        }
                                        else
                                        {
                                            if (QueueAccessTag == true)
                                            {
                                                QueueAccessTag = false;
                                                SuccessCount++;//Write Access seq success
                                                _logger.Info("Write Access seq success--------------------------------------" + td.TagID);

                                                td.MemoryBank = (MEMORY_BANK)AccessOptInfo[tagSeqId - 1].multiWordWriteStruct.membank;
                                                td.m_eOpCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_WRITE;
                                                TagData tagData = GetTagDataForAccessOperation(td);
                                                TagQueue.Enqueue(tagData);
                                                EventQueue.Enqueue(NGE_EVENT_TYPE.TAG_READ_EVENT);
                                                IsAccessOperationtagEnqueued = true;
                                            }
                                        }
                                        break;
                                    }
                                case (int)ACCESS_OPERATION_CODE.ACCESS_OPERATION_KILL:
                                    {
                                        if (packet_s.payload[1] != 0)
                                        {//failure
                                            if (packet_s.payload.Length > 2)
                                            {
                                                RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_KILL, packet_s.payload[1], packet_s.payload[2]);
                                                td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                            }
                                            else
                                            {
                                                RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_KILL, packet_s.payload[1], 0);
                                                td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                            }
                                            td.AccessOptErrorCode = packet_s.payload[1];
                                            // Kill results are always filed under the reserved
                                            // memory bank, on both outcomes.
                                            td.MemoryBank = MEMORY_BANK.MEMORY_BANK_RESERVED;
                                            if (QueueAccessTag == true)
                                            {
                                                FailureCount++;
                                                QueueAccessTag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (QueueAccessTag == true)
                                            {
                                                QueueAccessTag = false;
                                                SuccessCount++;
                                                _logger.Info("KILL_OP success--------------------------------------" + td.TagID);

                                                td.MemoryBank = MEMORY_BANK.MEMORY_BANK_RESERVED;

                                                td.m_eOpCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_KILL;
                                                TagData tagData = GetTagDataForAccessOperation(td);
                                                TagQueue.Enqueue(tagData);
                                                EventQueue.Enqueue(NGE_EVENT_TYPE.TAG_READ_EVENT);

                                                IsAccessOperationtagEnqueued = true;
                                            }
                                        }

                                        break;
                                    }
                                case (int)ACCESS_OPERATION_CODE.ACCESS_OPERATION_LOCK:
                                    {
                                        if (packet_s.payload[1] != 0)
                                        {//failure
                                            if (packet_s.payload.Length > 2)
                                            {
                                                RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_LOCK, packet_s.payload[1], packet_s.payload[2]);
                                                td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                            }
                                            else
                                            {
                                                RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_LOCK, packet_s.payload[1], 0);
                                                td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                            }
                                            td.AccessOptErrorCode = packet_s.payload[1];
                                            if (QueueAccessTag == true)
                                            {
                                                FailureCount++;
                                                QueueAccessTag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (QueueAccessTag == true)
                                            {
                                                QueueAccessTag = false;
                                                SuccessCount++;

                                                _logger.Info("LOCK_OP success--------------------------------------" + td.TagID);

                                                td.m_eOpCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_LOCK;

                                                TagData tagData = GetTagDataForAccessOperation(td);
                                                TagQueue.Enqueue(tagData);
                                                EventQueue.Enqueue(NGE_EVENT_TYPE.TAG_READ_EVENT);
                                                IsAccessOperationtagEnqueued = true;
                                            }
                                        }
                                        break;
                                    }
                                case (int)ACCESS_OPERATION_CODE.ACCESS_OPERATION_WRITE:
                                    if (packet_s.payload[1] != 0)
                                    {
                                        _logger.Info("ACCESS_OP fail------------------------------------------------------------------------" + td.TagID);
                                        if (packet_s.payload.Length > 2)
                                        {
                                            RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_WRITE, packet_s.payload[1], packet_s.payload[2]);
                                            td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                        }
                                        else
                                        {
                                            RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_WRITE, packet_s.payload[1], 0);
                                            td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                        }
                                        td.AccessOptErrorCode = packet_s.payload[1];
                                        if (QueueAccessTag == true)
                                        {
                                            FailureCount++;
                                            QueueAccessTag = false;
                                        }
                                    }
                                    else
                                    {
                                        if (QueueAccessTag == true)
                                        {
                                            QueueAccessTag = false;
                                            SuccessCount++;
                                            _logger.Info("ACCESS_OP success---------------------------------------------------------------" + td.TagID);
                                            td.MemoryBank = (MEMORY_BANK)AccessOptInfo[tagSeqId - 1].writeStruct.membank;

                                            td.m_eOpCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_WRITE;
                                            TagData tagData = GetTagDataForAccessOperation(td);
                                            TagQueue.Enqueue(tagData);
                                            EventQueue.Enqueue(NGE_EVENT_TYPE.TAG_READ_EVENT);
                                            IsAccessOperationtagEnqueued = true;
                                        }
                                    }
                                    break;
                                // Block erase and block write steps queue a copy on success but
                                // queue no TAG_READ_EVENT code. Their failures are mapped with the
                                // block-permalock op type, and the error code is stored only on
                                // the step's first failing reply.
                                case (int)ACCESS_OPERATION_CODE.ACCESS_OPERATION_BLOCK_ERASE:
                                    {
                                        if (packet_s.payload[1] != 0)
                                        {//failure
                                            if (packet_s.payload.Length > 2)
                                            {
                                                RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_BLOCK_PERMALOCK, packet_s.payload[1], packet_s.payload[2]);
                                                td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                            }
                                            else
                                            {
                                                RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_BLOCK_PERMALOCK, packet_s.payload[1], 0);
                                                td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                            }
                                            td.MemoryBank = (MEMORY_BANK)AccessOptInfo[tagSeqId - 1].blockEraseStruct.membank;
                                            if (QueueAccessTag == true)
                                            {
                                                FailureCount++;
                                                QueueAccessTag = false;
                                                _logger.Info($"BLOCKERASE_OP Access seq FailureCount--------------------------------------" + FailureCount + " " + td.TagID);
                                                td.AccessOptErrorCode = packet_s.payload[1];
                                            }
                                        }
                                        else
                                        {
                                            if (QueueAccessTag == true)
                                            {
                                                QueueAccessTag = false;
                                                SuccessCount++;
                                                _logger.Info("BLOCKERASE_OP Access seq success--------------------------------------" + td.TagID);
                                                td.MemoryBank = (MEMORY_BANK)AccessOptInfo[tagSeqId - 1].blockEraseStruct.membank;
                                                td.m_eOpCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_BLOCK_ERASE;
                                                TagData tagData = GetTagDataForAccessOperation(td);
                                                TagQueue.Enqueue(tagData);
                                                IsAccessOperationtagEnqueued = true;
                                            }
                                        }
                                        break;
                                    }
                                case (int)ACCESS_OPERATION_CODE.ACCESS_OPERATION_BLOCK_WRITE:
                                    {
                                        if (packet_s.payload[1] != 0)
                                        {//failure
                                            if (packet_s.payload.Length > 2)
                                            {
                                                RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_BLOCK_PERMALOCK, packet_s.payload[1], packet_s.payload[2]);
                                                td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                            }
                                            else
                                            {
                                                RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_BLOCK_PERMALOCK, packet_s.payload[1], 0);
                                                td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                            }
                                            td.MemoryBank = (MEMORY_BANK)AccessOptInfo[tagSeqId - 1].blockWriteStruct.membank;
                                            if (QueueAccessTag == true)
                                            {
                                                FailureCount++;
                                                QueueAccessTag = false;
                                                _logger.Info($"BLOCKWRITE_OP Accessseq  FailureCount--------------------------------------" + FailureCount + " " + td.TagID);
                                                td.AccessOptErrorCode = packet_s.payload[1];
                                            }
                                        }
                                        else
                                        {
                                            if (QueueAccessTag == true)
                                            {
                                                QueueAccessTag = false;
                                                SuccessCount++;
                                                _logger.Info("BLOCKWRITE_OP Access seq success--------------------------------------" + td.TagID);
                                                td.MemoryBank = (MEMORY_BANK)AccessOptInfo[tagSeqId - 1].blockWriteStruct.membank;
                                                td.m_eOpCode = ACCESS_OPERATION_CODE.ACCESS_OPERATION_BLOCK_WRITE;
                                                TagData tagData = GetTagDataForAccessOperation(td);
                                                TagQueue.Enqueue(tagData);
                                                IsAccessOperationtagEnqueued = true;
                                            }
                                        }
                                        break;
                                    }
                                // Block permalock step: success queues td itself rather than a
                                // copy, with the bank from SelectedMemoryBankAccessOperation, and
                                // queues no TAG_READ_EVENT code, so later replies writing into td
                                // change the queued record.
                                case (int)ACCESS_OPERATION_CODE.ACCESS_OPERATION_BLOCK_PERMALOCK:
                                    if (packet_s.payload[1] != 0)
                                    {
                                        if (packet_s.payload.Length > 2)
                                        {
                                            RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_BLOCK_PERMALOCK, packet_s.payload[1], packet_s.payload[2]);
                                            td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                        }
                                        else
                                        {
                                            RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_BLOCK_PERMALOCK, packet_s.payload[1], 0);
                                            td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                        }
                                        if (QueueAccessTag == true)
                                        {
                                            FailureCount++;
                                            QueueAccessTag = false;
                                            _logger.Info("block Write Access FailureCount--------------------------------------" + FailureCount);
                                            td.AccessOptErrorCode = packet_s.payload[1];
                                        }
                                    }
                                    else
                                    {
                                        if (QueueAccessTag == true)
                                        {
                                            QueueAccessTag = false;
                                            SuccessCount++;
                                            _logger.Info("block Write Access success--------------------------------------" + td.TagID);

                                            td.MemoryBank = (MEMORY_BANK)SelectedMemoryBankAccessOperation;


                                            TagQueue.Enqueue(td);
                                            IsAccessOperationtagEnqueued = true;
                                        }

                                    }
                                    break;
                                // Change-config and Impinj QT steps: a failure counts once and
                                // records the error and op code on td without queuing; a success
                                // decodes ControlData as in the single-operation handler and
                                // queues a copy. A readWrite of 0 in the step gives QT read, any
                                // other value QT write, for both step types.
                                case (int)ACCESS_OPERATION_CODE.ACCESS_OPERATION_NXP_CHANGE_CONFIG:
                                case (int)ACCESS_OPERATION_CODE.ACCESS_OPERATION_IMPINJ_QT_READ_WRITE:
                                    if (packet_s.payload[1] != 0)
                                    {
                                        if (packet_s.payload.Length > 2)
                                        {
                                            RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_IMPINJ_QT_READ_WRITE, packet_s.payload[1], packet_s.payload[2]);
                                            td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                        }
                                        else
                                        {
                                            RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_IMPINJ_QT_READ_WRITE, packet_s.payload[1], 0);
                                            td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                        }
                                        if (QueueAccessTag == true)
                                        {

                                            _logger.Info("Imping fall--------------------------------------" + td.TagID);
                                            _logger.Info("Imping fall--------------------------------------" + td.AccessOptErrorCode.ToString("f"));
                                            td.AccessOptErrorCode = packet_s.payload[1];
                                            td.m_eOpCode = (AccessOptInfo[tagSeqId - 1].ImpinjQTStruct.readWrite == 0) ? ACCESS_OPERATION_CODE.ACCESS_OPERATION_IMPINJ_QT_READ : ACCESS_OPERATION_CODE.ACCESS_OPERATION_IMPINJ_QT_WRITE;
                                            QueueAccessTag = false;
                                            FailureCount++;
                                            IsAccessOperationtagEnqueued = true;
                                        }
                                    }
                                    else
                                    {
                                        if (packet_s.payload[1] == 0)
                                        {
                                            if (QueueAccessTag == true)
                                            {
                                                QueueAccessTag = false;
                                                _logger.Info("Imping success--------------------------------------" + td.TagID);
                                                if (packet_s.payload.Length >= 4)
                                                {
                                                    if (BitConverter.IsLittleEndian)
                                                    {
                                                        td.ControlData = BitConverter.ToUInt16(new Byte[] { packet_s.payload[3], packet_s.payload[2] }, 0);
                                                    }
                                                    else
                                                    {
                                                        td.ControlData = BitConverter.ToUInt16(new Byte[] { packet_s.payload[2], packet_s.payload[3] }, 0);
                                                    }
                                                }
                                                td.m_eOpCode = (AccessOptInfo[tagSeqId - 1].ImpinjQTStruct.readWrite == 0) ? ACCESS_OPERATION_CODE.ACCESS_OPERATION_IMPINJ_QT_READ : ACCESS_OPERATION_CODE.ACCESS_OPERATION_IMPINJ_QT_WRITE;
                                                td.m_eOpStatus = ACCESS_OPERATION_STATUS.ACCESS_SUCCESS;
                                                SuccessCount++;
                                                TagData tagData = GetTagDataForAccessOperation(td);
                                                TagQueue.Enqueue(tagData);
                                                EventQueue.Enqueue(NGE_EVENT_TYPE.TAG_READ_EVENT);
                                                IsAccessOperationtagEnqueued = true;
                                            }
                                        }
                                    }
                                    break;
                                case (int)ACCESS_OPERATION_CODE.ACCESS_OPERATION_NXP_READ_PROTECT:
                                case (int)ACCESS_OPERATION_CODE.ACCESS_OPERATION_NXP_RESET_READ_PROTECT:
                                    if (packet_s.payload[1] != 0)
                                    {
                                        if (packet_s.payload.Length > 2)
                                        {
                                            RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_NXP_RESET_READ_PROTECT, packet_s.payload[1], packet_s.payload[2]);
                                            td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                        }
                                        else
                                        {
                                            RADIO_STATUS radio_STATUS = GetAccessStatus((byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_NXP_RESET_READ_PROTECT, packet_s.payload[1], 0);
                                            td.m_eOpStatus = ConvertRadioAccessStatusToAPIAccessStatus(radio_STATUS);
                                        }
                                        td.AccessOptErrorCode = packet_s.payload[1];
                                        FailureCount++;
                                    }
                                    else
                                    {
                                        SuccessCount++;
                                    }
                                    // Read-protect steps queue td itself on every reply, counting
                                    // a success or failure each time without the QueueAccessTag
                                    // check and queuing no TAG_READ_EVENT code, so repeated
                                    // replies put the same object in the queue more than once.
                                    TagQueue.Enqueue(td);
                                    IsAccessOperationtagEnqueued = true;
                                    break;
                                default:
                                    {
                                        break;
                                    }
                            }
                        }
                    }
                    else if (packet_s.type == (UInt16)OID_T.MSG_OID_RSP_GPIO)
                    {
                        _logger.Info("NGEAPI----------------------------------------Tag Stop Count");
                        // A GPIO report adds a GPIEventData built from payload byte 0 and a flag
                        // for byte 1 equal to 1, queued before its GPI_EVENT code.
                        GPIEventData gpiEventData = new GPIEventData();
                        gpiEventData.SetGPIEventData(packet_s.payload[0], packet_s.payload[1] == 1);
                        GPIEventDataQueue.Enqueue(gpiEventData);
                        EventQueue.Enqueue(NGE_EVENT_TYPE.GPI_EVENT);

                    }
                }
            }
        }

        public Int16 GetPATemperature()
        {
            return pATemperature;
        }

        private TagData GetTagDataForAccessOperation(TagData tagData)
        {
            // Builds a new TagData and copies the listed fields one by one, so the queued record
            // is a separate object from td; a field later added to TagData is not carried over
            // unless it is added here. uISeenTime is set from SeenTime. A null input gives null.
            TagData rTag = null;
            if (tagData != null)
            {
                rTag = new TagData();
                rTag.m_eOpCode = tagData.m_eOpCode;
                rTag.AccessOptErrorCode = tagData.AccessOptErrorCode;
                rTag.ACCESS_OPERATION_STATUS = tagData.ACCESS_OPERATION_STATUS;
                rTag.channelIndex = tagData.channelIndex;
                rTag.crc = tagData.crc;
                rTag.MemoryBank = tagData.MemoryBank;
                rTag.MemoryBankData = tagData.MemoryBankData;
                rTag.MemoryBankDataOffset = tagData.MemoryBankDataOffset;
                rTag.m_eOpStatus = tagData.m_eOpStatus;
                rTag.olioID = tagData.olioID;
                rTag.pc = tagData.pc;
                rTag.peakRSSI = tagData.peakRSSI;
                rTag.phaseInfo = tagData.phaseInfo;
                rTag.m_brandValid = tagData.m_brandValid;
                rTag.sTagID = tagData.sTagID;
                rTag.tagEventTimeStamp = tagData.tagEventTimeStamp;
                rTag.tagSeenCount = tagData.tagSeenCount;
                rTag.xpc = tagData.xpc;
                rTag.XPCW1 = tagData.XPCW1;
                rTag.SeenTime = tagData.SeenTime;
                rTag.uISeenTime = tagData.SeenTime;
                rTag.m_ControlData = tagData.m_ControlData;
            }
            return rTag;
        }

        private bool CheckForPostFilter()
        {
            return false;
        }

        /// <summary>
        /// Turns the module's result byte, and for result 1 its info byte, into a RADIO_STATUS.
        /// Result 0 and any result with no case return RADIO_STATUS_SUCCESS. The op type matters
        /// only for results 2 and 0x82, which mean a password error for ACCESS_OPERATION_WRITE and
        /// no response for every other type.
        /// </summary>
        private RADIO_STATUS GetAccessStatus(byte uAccessOpType, byte uAccessResult, byte uAccessInfo)
        {
            RADIO_STATUS NOperationStatus = RADIO_STATUS.RADIO_STATUS_SUCCESS;
            if (uAccessResult != 0)
            {
                switch (uAccessResult)
                {
                    case 1:
                        {
                            // Info 1 and 2, and any info value with no case, leave the status at
                            // success, so a reply with result 1 and info 1 ends as ACCESS_SUCCESS
                            // after conversion.
                            switch (uAccessInfo)
                            {
                                case 1:
                                case 2:
                                    break;
                                case 0:
                                    NOperationStatus = RADIO_STATUS.TAG_ACCESS_UNDEFINED_ERROR;
                                    break;
                                case 3:
                                    NOperationStatus = RADIO_STATUS.TAG_ACCESS_MEMORY_OVERRUN_ERROR;
                                    break;
                                case 4:
                                    NOperationStatus = RADIO_STATUS.TAG_ACCESS_MEMORY_LOCKED_ERROR;
                                    break;
                                case 11:
                                    NOperationStatus = RADIO_STATUS.TAG_ACCESS_INSUFFICIENT_ERROR;
                                    break;
                                case 15:
                                    NOperationStatus = RADIO_STATUS.TAG_ACCESS_UNDEFINED_ERROR;
                                    break;
                            }
                            break;
                        }
                    case 2:
                        {
                            if (uAccessOpType == (byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_WRITE)
                            {
                                NOperationStatus = RADIO_STATUS.TAG_ACCESS_PASSWORD_ERROR;
                            }
                            else
                            {
                                NOperationStatus = RADIO_STATUS.TAG_ACCESS_NO_RESPONSE_ERROR;
                            }
                            break;
                        }
                    case 3:
                        {
                            NOperationStatus = RADIO_STATUS.TAG_ACCESS_CRC_ERROR;
                            break;
                        }
                    case 4:
                        {
                            NOperationStatus = RADIO_STATUS.TAG_ACCESS_READLENGTH_ERROR;
                            break;
                        }
                    case 5:
                        {
                            NOperationStatus = RADIO_STATUS.TAG_ACCESS_NOMATCHING_ERROR;
                            break;
                        }
                    case 6:
                        {
                            NOperationStatus = RADIO_STATUS.TAG_ACCESS_UNDEFINED_ERROR;
                            break;
                        }
                    // 0x82 and 0x83 map the same way as results 2 and 3.
                    case 0x82:
                        {
                            if (uAccessOpType == (byte)ACCESS_OPERATION_CODE.ACCESS_OPERATION_WRITE)
                            {
                                NOperationStatus = RADIO_STATUS.TAG_ACCESS_PASSWORD_ERROR;
                            }
                            else
                            {
                                NOperationStatus = RADIO_STATUS.TAG_ACCESS_NO_RESPONSE_ERROR;
                            }
                            break;
                        }
                    case 0x83:
                        {
                            NOperationStatus = RADIO_STATUS.TAG_ACCESS_CRC_ERROR;
                            break;
                        }
                    case 7:
                        {
                            NOperationStatus = RADIO_STATUS.TAG_ACCESS_BARKER_ERROR;
                            break;
                        }
                    case 8:
                        {
                            NOperationStatus = RADIO_STATUS.TAG_ACCESS_LENGTH_BIT_PARITY_ERROR;
                            break;
                        }
                    case 33:
                        {
                            NOperationStatus = RADIO_STATUS.TAG_ACCESS_RAGULATORY_TIMEOUT_ERROR;
                            break;
                        }
                    case 34:
                        {
                            NOperationStatus = RADIO_STATUS.TAG_ACCESS_OLIO_TIMEOUT_ERROR;
                            break;
                        }
                    case 35:
                        {
                            NOperationStatus = RADIO_STATUS.TAG_ACCESS_RADIO_DWELL_TIMEOUT_ERROR;
                            break;
                        }
                    case 36:
                        {
                            NOperationStatus = RADIO_STATUS.TAG_ACCESS_IO_STOP_ERROR;
                            break;
                        }
                    case 37:
                        {
                            NOperationStatus = RADIO_STATUS.TAG_ACCESS_STOP_REQUEST_ERROR;
                            break;
                        }
                    case 0x2F:
                        {
                            NOperationStatus = RADIO_STATUS.TAG_ACCESS_UNKNOWN_CAUSE_ERROR;
                            break;
                        }
                    case 0x40:
                        {
                            NOperationStatus = RADIO_STATUS.TAG_ACCESS_IN_PROCESS;
                            break;
                        }
                    case 0x48:
                        {
                            NOperationStatus = RADIO_STATUS.TAG_ACCESS_FINAL_SUCCESS_STORED;
                            break;
                        }
                    case 0x49:
                        {
                            NOperationStatus = RADIO_STATUS.TAG_ACCESS_FINAL_SUCCESS_STORED_LENGTH;
                            break;
                        }
                    case 0x4A:
                        {
                            NOperationStatus = RADIO_STATUS.TAG_ACCESS_FINAL_SUCCESS_SEND;
                            break;
                        }
                    case 0x4B:
                        {
                            NOperationStatus = RADIO_STATUS.TAG_ACCESS_FINAL_SUCCESS_SEND_LENGTH;
                            break;
                        }
                    case 0x4C:
                        {
                            NOperationStatus = RADIO_STATUS.TAG_ACCESS_FINAL_ERROR_STORED;
                            break;
                        }
                    case 0x4D:
                        {
                            NOperationStatus = RADIO_STATUS.TAG_ACCESS_FINAL_ERROR_STORED_LENGTH;
                            break;
                        }
                    case 0x4E:
                        {
                            NOperationStatus = RADIO_STATUS.TAG_ACCESS_FINAL_ERROR_SEND;
                            break;
                        }
                    case 0x4F:
                        {
                            NOperationStatus = RADIO_STATUS.TAG_ACCESS_FINAL_ERROR_SEND_LENGTH;
                            break;
                        }
                }
            }
            return NOperationStatus;
        }

        /// <summary>
        /// Narrows a RADIO_STATUS to the public status. Only the listed statuses keep a specific
        /// meaning; CRC, read-length, barker, parity, the timeouts other than the regulatory one,
        /// and the final-state codes all become ACCESS_TAG_NON_SPECIFIC_ERROR. For example result 1
        /// with info 4 gives TAG_ACCESS_MEMORY_LOCKED_ERROR and then
        /// ACCESS_TAG_MEMORY_LOCKED_ERROR.
        /// </summary>
        private ACCESS_OPERATION_STATUS ConvertRadioAccessStatusToAPIAccessStatus(RADIO_STATUS radioStatus)
        {
            ACCESS_OPERATION_STATUS status = ACCESS_OPERATION_STATUS.ACCESS_SUCCESS;
            switch (radioStatus)
            {
                case RADIO_STATUS.RADIO_STATUS_SUCCESS:
                    status = ACCESS_OPERATION_STATUS.ACCESS_SUCCESS;
                    break;
                case RADIO_STATUS.TAG_ACCESS_UNDEFINED_ERROR:
                    status = ACCESS_OPERATION_STATUS.ACCESS_READER_NON_SPECIFIC_ERROR;
                    break;
                case RADIO_STATUS.TAG_ACCESS_NO_RESPONSE_ERROR:
                    status = ACCESS_OPERATION_STATUS.ACCESS_NO_RESPONSE_FROM_TAG;
                    break;
                case RADIO_STATUS.TAG_ACCESS_INSUFFICIENT_ERROR:
                    status = ACCESS_OPERATION_STATUS.ACCESS_INSUFFIFICENT_POWER;
                    break;
                case RADIO_STATUS.TAG_ACCESS_MEMORY_OVERRUN_ERROR:
                    status = ACCESS_OPERATION_STATUS.ACCESS_TAG_MEMORY_OVERRUN_ERROR;
                    break;
                case RADIO_STATUS.TAG_ACCESS_MEMORY_LOCKED_ERROR:
                    status = ACCESS_OPERATION_STATUS.ACCESS_TAG_MEMORY_LOCKED_ERROR;
                    break;
                // A write password failure is reported under the zero-kill-password status.
                case RADIO_STATUS.TAG_ACCESS_PASSWORD_ERROR:
                    status = ACCESS_OPERATION_STATUS.ACCESS_ZERO_KILL_PASSWORD_ERROR;
                    break;
                case RADIO_STATUS.TAG_ACCESS_RAGULATORY_TIMEOUT_ERROR:
                    status = ACCESS_OPERATION_STATUS.TAG_ACCESS_RAGULATORY_TIMEOUT_ERROR;
                    break;
                default:
                    status = ACCESS_OPERATION_STATUS.ACCESS_TAG_NON_SPECIFIC_ERROR;
                    break;
            }

            return status;
        }

        /// <summary>
        /// call after NGE_connect for initial setup
        /// </summary>
        private void PostConnectionInitilization()
        {
            // Called from NGE_Connect right after the port opens. Every call builds a fresh Tx,
            // Rx, Commands, Params and TagStorageSettings, so objects and limits from before a
            // reconnect are replaced.
            if (antennaOlioMap == null)
            {
                antennaOlioMap = new SortedDictionary<UInt16, Olio>();
            }
            Tx = new BinaryTX(Connection);
            Rx = new BinaryRX(Connection, true);
            TagStorageSettings = new TagStorageSettings();
            Commands = new Commands(Rx, Tx);
            // Removing the handler before adding it keeps at most one subscription of
            // Commands_StatusNotify on this Commands instance.
            Commands.StatusNotify -= new EventHandler<StatusEventArgs>(Commands_StatusNotify);
            Commands.StatusNotify += new EventHandler<StatusEventArgs>(Commands_StatusNotify);
            Params = new Params(Commands);
        }

        private void Dispose()
        {
            // Tears down the link objects in a fixed order: clear the loop flag and wait 200 ms so
            // the packet thread can see it, then clear the event queue and release Tx, Rx, Params
            // and Commands. The thread also checks Rx on each pass, so once Rx is null it stops
            // even if it missed the flag. Tag and data queues are left intact, so tags read before
            // a disconnect can still be fetched.
            RunProcessAsyncPacketsThread = false;
            System.Threading.Thread.Sleep(200);
            EventQueue.Clear();
            Tx = null;
            if (Rx != null)
            {
                Rx.Dispose();
            }
            Rx = null;
            Params = null;
            Commands = null;
        }


        public void PurgeQueue()
        {
            // Empties the tag queue and every event and data queue. Rx's asynchronous queue is
            // cleared only when the tag queue held something, and that call needs Rx, so after a
            // disconnect with tags still queued it throws NullReferenceException.
            if (TagQueue.IsEmpty == false)
            {
                TagQueue.Clear();
                Rx.ClearASyncQueue();
            }
            if (EventQueue.IsEmpty == false)
            {
                EventQueue.Clear();
            }
            if (TemperatureEventDataQueue.IsEmpty == false)
            {
                TemperatureEventDataQueue.Clear();
            }
            if (AntennaEventDataQueue.IsEmpty == false)
            {
                AntennaEventDataQueue.Clear();
            }
            if (GPIEventDataQueue.IsEmpty == false)
            {
                GPIEventDataQueue.Clear();
            }
        }

        public GPIEventData GetgpiEventData()
        {
            // Returns the oldest GPI record, removing it, or null when the queue is empty; call it
            // once per GPI_EVENT code.
            GPIEventData gpiEventData = null;
            if (GPIEventDataQueue != null && GPIEventDataQueue.Count > 0)
            {
                GPIEventDataQueue.TryDequeue(out gpiEventData);
            }

            return gpiEventData;
        }

        public AntennaEventData GetAntennaEventData()
        {
            // Same null-on-empty rule as the GPI getter; call it once per ANTENNA_EVENT code.
            AntennaEventData antennaEventData = null;
            if (AntennaEventDataQueue != null && AntennaEventDataQueue.Count > 0)
            {
                AntennaEventDataQueue.TryDequeue(out antennaEventData);
            }

            return antennaEventData;
        }

        public TemperatureAlarmData GetTemperatureAlarmData()
        {
            // Same null-on-empty rule; call it once per TEMPERATURE_ALARM_EVENT code.
            TemperatureAlarmData temperatureAlarmData = null;
            if (TemperatureEventDataQueue != null && TemperatureEventDataQueue.Count > 0)
            {
                TemperatureEventDataQueue.TryDequeue(out temperatureAlarmData);
            }

            return temperatureAlarmData;
        }
        /// <summary>
        /// Get the list of tags
        /// </summary>
        /// <param name="MaxTagCount">Specifies the maximum number of tags to dequeued from the queue.</param>
        public List<TagData> GetTagData(int MaxTagCount)
        {
            // Dequeues up to MaxTagCount tags, oldest first. MaxTagCount 0 returns an empty list,
            // and a negative value never equals the counter, so the whole queue is drained. With
            // five tags queued and MaxTagCount 3, three are returned and two remain. Any exception
            // is swallowed and the tags already taken are returned.
            List<TagData> tags = new List<TagData>();
            int tagdeQueued = 0;
            try
            {
                if (TagQueue != null)
                {
                    while (TagQueue.Count > 0)
                    {
                        if (MaxTagCount == tagdeQueued)
                        {
                            break;
                        }
                        TagData td = null;
                        TagQueue.TryDequeue(out td);
                        // Another reader can empty the queue between the Count check and
                        // TryDequeue; TryDequeue then leaves td null and the loop ends.
                        if (td == null)
                        {
                            break;
                        }
                        tags.Add(td);
                        tagdeQueued++;
                    }
                }
                else
                {
                    return null;
                }

            }
            catch
            {

            }
            return tags;
        }
    }
}
