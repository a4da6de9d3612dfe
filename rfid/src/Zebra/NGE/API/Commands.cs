/*
 * Drives a reader module over a binary packet link, turning each command method into an exchange
 * through the BinaryTX and BinaryRX it was built with. A typical exchange clears the synchronous
 * receive queue, transmits, takes the next synchronous packet as the reply, has NGEUtil check that
 * it acknowledges the command, and throws OperationFailureException with a status when a step
 * fails. Parameter values travel as a two-byte ID followed by fields laid out by private
 * formatters, one pair for runtime parameters and one for NVM parameters. Replies are parsed back
 * into the caller's object starting after the echoed ID. Start and stop raise status events,
 * firmware updates open with a load-begin handshake, and all instances share one static logger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using log4net.Core;

namespace Zebra.NGE.API
{
    /// <summary>
    /// Instances own no connection: the transmit and receive objects come from the constructor, so
    /// several Commands built over the same pair would share one synchronous queue. The command
    /// exchanges report failure by throwing OperationFailureException, with these exceptions:
    /// NGE_reboot returns the transmit status, NGE_Resetdb reports nothing, and the firmware
    /// methods log a status or raise an event instead.
    /// </summary>
    public class Commands : INGEApisCommands
    {
        /// <summary>
        /// Supplies checkACK, which judges a reply packet against a command, and the readIn/writeIn
        /// helpers for 16-, 32- and 64-bit fields. The read helpers take the payload index by
        /// reference, and the parsers below rely on each call moving that index past the field it
        /// read.
        /// </summary>
        NGEUtil nGEutil;
        /// <summary>
        /// Outgoing side: every command in this class is sent through it, and its Connection is
        /// handed to DatFileFwUpdate during a file update.
        /// </summary>
        BinaryTX Tx;
        /// <summary>
        /// Incoming side with two queues. The synchronous queue supplies the reply packets read
        /// after each command and is cleared before each exchange so a stale packet cannot be taken
        /// for the new reply. The asynchronous queue is cleared only when NGE_start runs and when a
        /// firmware load begins.
        /// </summary>
        BinaryRX Rx;
        /// <summary>
        /// Set to the local time at the start of NGE_setParam and NGE_getParam and overwritten by
        /// each such call.
        /// </summary>
        DateTime startTime;
        /// <summary>
        /// Binary packet logger switched on and off by NGE_enablePacketLogging and
        /// NGE_disablePacketLogging; each instance creates its own.
        /// </summary>
        private IBinaryPacketLogger _Binarylogger = new BinaryPacketLogger();

        #region Constructor

        /// <summary>
        /// Stores the receive and transmit objects as given, without a null check; a null one
        /// surfaces as a NullReferenceException on the first command that uses it.
        /// </summary>
        public Commands(BinaryRX rx, BinaryTX tx)
        {
            nGEutil = new NGEUtil();
            Tx = tx;
            Rx = rx;
        }
        #endregion

        /// <summary>
        /// True only while NGE_GetTemperature runs: it is set as that method's first step and
        /// cleared in its finally block, so it is reset even when the temperature read throws.
        /// Being public, it can be observed by code outside this class.
        /// </summary>
        public bool isTemperatureCall;

        #region private object

        private object waitNotifyObject = new object();

        #endregion
        #region Events

        /// <summary>
        /// Raised with a null sender: INVENTORY_START_EVENT just before the start command is
        /// transmitted, and INVENTORY_STOP_EVENT only after a stop has been acknowledged. Handlers
        /// run on the calling thread. A handler exception inside NGE_start is rewrapped as
        /// OperationFailureException and start is then not sent, while one inside NGE_stop
        /// propagates unchanged.
        /// </summary>
        public event EventHandler<StatusEventArgs> StatusNotify;

        /// <summary>
        /// Not raised in this class. Its current value is passed to DatFileFwUpdate in
        /// NGE_fwUpdateDatFile; because delegates are immutable, handlers added after that call
        /// begins are not part of what the updater received, and with no subscribers null is
        /// passed.
        /// </summary>
        public event EventHandler<double> UpdateProgressNotify;

        /// <summary>
        /// Handed to DatFileFwUpdate in the same way as UpdateProgressNotify, as the subscriber
        /// list present when NGE_fwUpdateDatFile starts the updater.
        /// </summary>
        public event EventHandler<string> UpdateMessagesNotify;

        /// <summary>
        /// Raised once at the end of NGE_fwUpdateDatFile with a null sender and a byte result: the
        /// updater's return value, or 22 when the load-begin handshake failed and no updater was
        /// created.
        /// </summary>
        public event EventHandler<byte> UpdateStatusNotify;

        #endregion
        #region Common

        /// <summary>
        /// Only an OperationFailureException from EnableLogging is caught; it is logged and
        /// swallowed, so the caller gets no signal of that failure. Any other exception type
        /// propagates. The filename line after the try is logged whether or not enabling succeeded.
        /// </summary>
        public void NGE_enablePacketLogging(string filename)
        {
            _logger.Info("Begin - NGE_enablePacketLogging");
            try
            {
                _Binarylogger.EnableLogging(filename);
            }
            catch (OperationFailureException ex)
            {
                _logger.Info("NGE_enablePacketLogging - Faild with exception:" + ex.ToString());
            }
            _logger.Info("NGE_enablePacketLogging: filename " + filename);

            _logger.Info("End - NGE_enablePacketLogging");
        }

        /// <summary>
        /// Always returns success; an exception from DisableLogging propagates instead of being
        /// turned into a status.
        /// </summary>
        public NGE_API_STATUS NGE_disablePacketLogging()
        {
            _logger.Info("Begin - NGE_disablePacketLogging");
            _Binarylogger.DisableLogging();
            _logger.Info("End - NGE_disablePacketLogging");
            return NGE_API_STATUS.NGE_API_STATUS_SUCCESS;
        }

        /// <summary>
        /// Sets IsLoggingEnabled on the static logger, so the setting applies to every Commands
        /// instance, not only this one. NGE_GetTemperature saves and later restores this same flag,
        /// so a change made here while a temperature read is in progress is overwritten when that
        /// read finishes.
        /// </summary>
        public NGE_API_STATUS NGE_setAPIInterfaceLogging(bool IsAPIInterfaceLoggingEnabled)
        {
            _logger.IsLoggingEnabled = IsAPIInterfaceLoggingEnabled;
            return NGE_API_STATUS.NGE_API_STATUS_SUCCESS;
        }

        

        /// <summary>
        /// Writes one runtime parameter and returns only after the module acknowledges it. Order:
        /// clear the synchronous queue, encode with formatParamToPayload, transmit, take the next
        /// synchronous packet, check it with checkACK. Each failure throws
        /// OperationFailureException: the formatter's status, the transmit status,
        /// NGE_API_ERROR_GET_ERROR when no packet arrives, or the checkACK status. A paramValue of
        /// the wrong boxed type fails inside the formatter with InvalidCastException, which is not
        /// caught here.
        /// </summary>
        public void NGE_setParam(ushort paramID, object paramValue)
        {
            _logger.Info("Begin - NGE_setParam : paramID " + paramID.ToString());

            NGE_API_STATUS retVal = NGE_API_STATUS.NGE_API_STATUS_SUCCESS;

            NGE_packet_s transactionRecord = new NGE_packet_s();
            List<byte> outPayload = new List<byte>();


            startTime = DateTime.Now;
           

            // Cleared before encoding and sending so that the packet taken afterwards is the reply
            // to this command, not one left from an earlier exchange.
            Rx.ClearSyncQueue();

            // Formatting runs before anything is transmitted, so an unsupported ID or a rejected
            // length is thrown below and nothing reaches the module.
            retVal = formatParamToPayload(outPayload, paramID, paramValue);
            if (retVal == NGE_API_STATUS.NGE_API_STATUS_SUCCESS)
            {
                retVal = Tx.txSetCMD(outPayload);
                _logger.Info("NGE_setParam : txSetCmd : retVal ", retVal.ToString());
            }
            else
            {
                _logger.Error("NGE_setParam : Failed to format parameter payload: retVal ", retVal.ToString());
                throw new OperationFailureException("SetParam - Failed to format parameter payload.", retVal);
            }

            if (retVal == NGE_API_STATUS.NGE_API_STATUS_SUCCESS)
            {
                // The current time is passed to the receive side, and a null result is treated as
                // no reply; that case throws with NGE_API_ERROR_GET_ERROR rather than a timeout
                // status.
                transactionRecord = Rx.DequeueNextSyncPacket(DateTime.Now);
              
                if (transactionRecord != null)
                {
                    // checkACK receives the literal 1 here, while the other exchanges pass the
                    // NGE_PKT constant of their own command; any non-success result is thrown as
                    // an ACK error carrying that status.
                    retVal = nGEutil.checkACK(1, transactionRecord);
                    _logger.Info("NGE_setParam : rx.DequeueNextSyncPacket : retVal ", retVal.ToString());

                    if (retVal != NGE_API_STATUS.NGE_API_STATUS_SUCCESS)
                    {
                        throw new OperationFailureException("ACK Error.", retVal);
                    }
                }
                else
                {
                    retVal = NGE_API_STATUS.NGE_API_ERROR_GET_ERROR;
                    _logger.Error("NGE_setParam : Failed to get response: retVal ", retVal.ToString());
                    throw new OperationFailureException("SetParam - Failed to get response.", retVal);
                }
            }
            else
            {
                _logger.Error("NGE_setParam : Failed to transmit set param command: retVal ", retVal.ToString());
                throw new OperationFailureException("SetParam - Failed to transmit set param command.", retVal);
            }
           
            _logger.Info("End - NGE_setParam");
        }

        /// <summary>
        /// Reads one temperature into sensor, which must be a Sensor because formatPayloadToParam
        /// casts it for NGE_PARAM_TEMPERATURE. Sequence: turn radio-start packets off, send stop,
        /// wait 50 ms, get the temperature, send start, wait 50 ms and clear the synchronous queue;
        /// the finally block switches radio-start packets back on. Start is sent on success and on
        /// failure alike, so the module is left started after the call.
        /// </summary>
        public void NGE_GetTemperature(Sensor sensor)
        {
            isTemperatureCall = true;
            Rx.ClearSyncQueue();
            // Logging is saved and switched off for the whole sequence, including the nested
            // NGE_setParam and NGE_getParam calls. Since the logger is static, every other
            // instance is silenced too until the finally block restores the saved value.
            bool wasLoggingEnabled = _logger.IsLoggingEnabled;
            _logger.IsLoggingEnabled = false;
            try
            {
                // Enable 0 with NGE_PKT_PER_RADIO_START goes out as a packet-type parameter
                // through a full acknowledged NGE_setParam exchange; the finally block sends the
                // same parameter with enable 1.
                PacketTypeEnable packetTypeEnable = new PacketTypeEnable();
                packetTypeEnable.enable = 0;
                packetTypeEnable.packetRespType = NGEConstants.NGE_PKT_PER_RADIO_START;
                NGE_setParam(NGEConstants.NGE_PARAM_PACKET_TYPE, packetTypeEnable);

                // Stop is sent straight to the transmitter rather than through NGE_stop, so no
                // acknowledgement is read, no stop event is raised and its status is not examined;
                // a fixed 50 ms sleep follows instead.
                Tx.txStopCmd();
                Thread.Sleep(50);
                // A full get exchange: it clears the synchronous queue again, discarding anything
                // the stop produced, and throws on any failure, which the catch below replaces
                // with a plain Exception.
                NGE_getParam(NGEConstants.NGE_PARAM_TEMPERATURE, sensor);
                // Start is sent directly as well, again without reading a reply or raising
                // INVENTORY_START_EVENT.
                Tx.txStartCmd();
                Thread.Sleep(50);

                // Drops whatever followed the start so the next synchronous exchange does not take
                // it as its own reply.
                Rx.ClearSyncQueue();
            }
            catch (Exception)
            {
                // Start is sent again whichever step failed, then a new Exception is thrown with a
                // fixed message. The original exception is not attached as an inner exception, so
                // its type and status do not reach the caller.
                Tx.txStartCmd();
                throw new Exception("Failed to get temperature");
            }
            finally
            {
                // Runs on both success and failure so that the flag and the logging setting are
                // always restored and radio-start packets are always switched back on.
                isTemperatureCall = false;
                // Logging is restored before the closing NGE_setParam, so that last call is logged
                // whenever logging was enabled before the read.
                _logger.IsLoggingEnabled = wasLoggingEnabled;

                // This closing NGE_setParam can itself throw; if it does while an exception is
                // already leaving the method, the language replaces the earlier exception with the
                // new one.
                PacketTypeEnable packetTypeEnable = new PacketTypeEnable();
                packetTypeEnable.enable = 1;
                packetTypeEnable.packetRespType = NGEConstants.NGE_PKT_PER_RADIO_START;
                NGE_setParam(NGEConstants.NGE_PARAM_PACKET_TYPE, packetTypeEnable);
            }
        }

        /// <summary>
        /// Reads one runtime parameter into the caller's object. After the request, two synchronous
        /// packets are expected in order: a NGE_PKT_GET_PARAM_RESPONSE echoing the ID, then an
        /// acknowledgement checked against NGE_PKT_GET_PARAM. The value is parsed from the first
        /// packet before the second is taken, so paramValue can already be changed when the method
        /// later throws for a missing or failed ACK. A paramValue of the wrong type throws
        /// InvalidCastException, which is not caught.
        /// </summary>
        public void NGE_getParam(ushort paramID, object paramValue)
        {
            startTime = DateTime.Now;
            NGE_API_STATUS retVal = NGE_API_STATUS.NGE_API_STATUS_SUCCESS;
            NGE_API_STATUS ackRetVal = NGE_API_STATUS.NGE_API_STATUS_SUCCESS;
            _logger.Info("Begin - NGE_getParam : paramID ", paramID);

            // Cleared before the request so neither expected packet can be a leftover from an
            // earlier exchange.
            Rx.ClearSyncQueue();
            retVal = Tx.txGetCMD(paramID);
            _logger.Info("NGE_getParam : txGetCmd : retVal ", retVal);

            if (retVal == NGE_API_STATUS.NGE_API_STATUS_SUCCESS)
            {
                NGE_packet_s transactionRecord = Rx.DequeueNextSyncPacket(DateTime.Now);
                _logger.Info("NGE_getParam : GetNextPacket : retVal ", retVal);

                if (transactionRecord != null)
                {
                    // Any other packet type is rejected with NGE_API_ERROR_GET_ERROR and no
                    // further packet is read; a later acknowledgement stays queued until the next
                    // exchange clears it.
                    if (transactionRecord.type == NGEConstants.NGE_PKT_GET_PARAM_RESPONSE)
                    {
                        int startIndex = 0;
                        // The echoed ID is read high byte first: payload bytes 0x01 and 0x2C give
                        // 256 * 1 + 44 = 300. A payload shorter than two bytes makes this indexing
                        // throw IndexOutOfRangeException.
                        int respParamID = (256 * transactionRecord.payload[startIndex++]) + transactionRecord.payload[startIndex++];

                        if (respParamID == paramID)
                        {
                            // Parsing starts at payload index 2. Its status is held until the
                            // second packet is taken: a parse failure is reported only if that
                            // packet exists, and a missing second packet is reported as a missing
                            // ACK even when parsing failed.
                            ackRetVal = formatPayloadToParam(transactionRecord, paramID, paramValue);
                            _logger.Info("NGE_getParam : formatPayloadToParam : retVal  ", retVal);

                            // The acknowledgement is a separate packet that follows the response,
                            // so a second read from the synchronous queue is needed.
                            NGE_packet_s transactionRecordAck = Rx.DequeueNextSyncPacket(DateTime.Now);
                            _logger.Info("NGE_getParam : GetNextPacket2nd : retVal  ", retVal);

                            if (transactionRecordAck != null)
                            {
                                _logger.Info("NGE_getParam : Got packet after get param response. Check if this is an ACK.. ");

                                // checkACK runs only when parsing succeeded; otherwise the parse
                                // status is thrown without examining the second packet.
                                if (ackRetVal == NGE_API_STATUS.NGE_API_STATUS_SUCCESS)
                                {
                                    ackRetVal = nGEutil.checkACK(NGEConstants.NGE_PKT_GET_PARAM, transactionRecordAck);
                                    _logger.Info("End - NGE_getParam. Param", paramID);
                                    if (ackRetVal != NGE_API_STATUS.NGE_API_STATUS_SUCCESS)
                                    {
                                        throw new OperationFailureException("GetParam - ACK Error.", ackRetVal);
                                    }
                                }
                                else
                                {
                                    _logger.Error("NGE_getParam : Error parsing parameter from response payload.:", ackRetVal);
                                    throw new OperationFailureException("GetParam - Error parsing parameter from response payload.", ackRetVal);
                                }
                            }
                            else
                            {
                                _logger.Error("NGE_getParam : Failed to get ACK. retVal  ", NGE_API_STATUS.NGE_API_ERROR_GET_ERROR);
                                throw new OperationFailureException("GetParam - Failed to get ACK", NGE_API_STATUS.NGE_API_ERROR_GET_ERROR);
                            }
                        }
                        else
                        {
                            _logger.Error("NGE_getParam : Param ID mismatch. retVal  ", NGE_API_STATUS.NGE_API_ERROR_GET_ERROR);
                            throw new OperationFailureException("GetParam - Param ID mismatch.", NGE_API_STATUS.NGE_API_ERROR_GET_ERROR);
                        }
                    }
                    else
                    {
                        _logger.Error("NGE_getParam : Wrong response. retVal  ", NGE_API_STATUS.NGE_API_ERROR_GET_ERROR);
                        throw new OperationFailureException("GetParam - Wrong response.", NGE_API_STATUS.NGE_API_ERROR_GET_ERROR);
                    }
                }
                else
                {
                    _logger.Error("NGE_getParam failed to get response for getParam: retVal  ", NGE_API_STATUS.NGE_API_ERROR_GET_ERROR);
                    throw new OperationFailureException("GetParam - Failed to get response.", NGE_API_STATUS.NGE_API_ERROR_GET_ERROR);
                }
            }
            else
            {
                _logger.Error("NGE_getParam failed to transmit getParam: retVal  ", retVal);
                throw new OperationFailureException("GetParam - Failed to transmit getParam.", retVal);
            }
            _logger.Error("End - NGE_getParam");
        }
        /// <summary>
        /// Clears the synchronous queue and returns the transmit status of the reboot command
        /// without reading any reply, so success means only that the command was sent.
        /// </summary>
        public NGE_API_STATUS NGE_reboot()
        {
            _logger.Info("Begin - NGE_reboot");

            Rx.ClearSyncQueue();

            return Tx.txRebootCmd();
        }

        /// <summary>
        /// Sends the database reset command and returns at once: no queue is cleared, no reply is
        /// read and no status reaches the caller.
        /// </summary>
        public void NGE_Resetdb()
        {
            Tx.txResetdbCmd();
        }

        /// <summary>
        /// Fills releaseVersion from the VERSION constants of this class; no packet is exchanged. A
        /// null releaseVersion raises NullReferenceException inside the try, which is rethrown as
        /// OperationFailureException with NGE_API_ERROR.
        /// </summary>
        public void NGE_getAPIVerNum(ReleaseVersion releaseVersion)
        {
            _logger.Info("Begin - NGE_getAPIVerNum");
            try
            {
                releaseVersion.major = VERSION_MAJOR;
                releaseVersion.minor = VERSION_MINOR;
                releaseVersion.build = VERSION_BUILD;
                releaseVersion.flag = VERSION_FLAG;
            }
            catch (Exception ex)
            {
                _logger.Error("NGE_getAPIVerNum failed with Error: ", ex.Message);
                throw new OperationFailureException("NGE_getAPIVerNum - Failed With Error :" + ex.Message, NGE_API_STATUS.NGE_API_ERROR);
            }
            _logger.Info("End - NGE_getAPIVerNum");
        }

        /// <summary>
        /// Both queues are cleared so packets from a previous run are not delivered after this
        /// start. The start event is raised before the START is transmitted: its handler resets
        /// the run counters, and the module's first reports can arrive before the transmit
        /// returns. Exceptions are rethrown as OperationFailureException with NGE_API_ERROR; a
        /// failed transmit throws one with its status.
        /// </summary>
        public void NGE_start()
        {
            _logger.Info("Begin - NGE_start");
            NGE_API_STATUS cmdRetVal = NGE_API_STATUS.NGE_API_STATUS_SUCCESS;
            // Everything up to the transmit sits inside the try, including the StatusNotify
            // handlers; when a handler throws, the start command is never sent and the handler's
            // exception ends up wrapped.
            try {
                Rx.ClearSyncQueue();
                Rx.ClearASyncQueue();

                StatusEventArgs statusEventArgs = new StatusEventArgs(STATUS_EVENT_TYPE.INVENTORY_START_EVENT);
                StatusNotify?.Invoke(null, statusEventArgs);
                _logger.Info("COMMANDS : INVENTORY_START_EVENT");
                cmdRetVal = Tx.txStartCmd();
                _logger.Info("NGE_start : transmitted.");
            }catch(Exception ex){
                _logger.Info("End - NGE_start : Failed to transmit NGE start:" + ex.Message);
                throw new OperationFailureException("Failed to transmit NGE start:" + ex.Message, NGE_API_STATUS.NGE_API_ERROR);
            }
            // This check sits after the try so its exception is not caught and rewrapped with
            // NGE_API_ERROR. Unlike stop, pause and resume, start reads no acknowledgement.
            if (cmdRetVal != NGE_API_STATUS.NGE_API_STATUS_SUCCESS)
            {
                throw new OperationFailureException("Failed to transmit NGE start.", cmdRetVal);
            }
            _logger.Info("End - NGE_start");
        }

        /// <summary>
        /// Sends stop and requires an acknowledgement checked against NGE_PKT_STOP. Only after a
        /// good ACK does it wait 10 ms, raise INVENTORY_STOP_EVENT with a null sender and then
        /// sleep 400 ms, so a successful call blocks at least 410 ms beyond the exchange. A missing
        /// reply throws NGE_API_ERROR_GET_ERROR and a failed ACK throws its status; in both cases
        /// no stop event is raised.
        /// </summary>
        public void NGE_stop()
        {
            _logger.Info("Begin - NGE_stop");

            NGE_packet_s packetRecord = new NGE_packet_s();
            // Cleared so the packet read below is the reply to this stop and not a packet left
            // from before.
            Rx.ClearSyncQueue();

            NGE_API_STATUS retVal = Tx.txStopCmd();
            _logger.Info("NGE_stop txStopCmd: retVal ", retVal);

            if (retVal == NGE_API_STATUS.NGE_API_STATUS_SUCCESS)
            {
                packetRecord = Rx.DequeueNextSyncPacket(DateTime.Now);
                _logger.Info("NGE_stop rx.DequeueNextSyncPacket: retVal ", retVal);

                if (packetRecord != null)
                {
                    retVal = nGEutil.checkACK(NGEConstants.NGE_PKT_STOP, packetRecord);
                    _logger.Info("NGE_stop checkACK: retVal ", retVal);
                    if (retVal == NGE_API_STATUS.NGE_API_STATUS_SUCCESS)
                    {
                        StatusEventArgs statusEventArgs = new StatusEventArgs(STATUS_EVENT_TYPE.INVENTORY_STOP_EVENT);
                        Thread.Sleep(10);
                        StatusNotify?.Invoke(null, statusEventArgs);
                        _logger.Info("NGE_stop : INVENTORY_STOP_EVENT");

                        // Handlers have already run when this sleep starts; a handler that throws
                        // skips the sleep and leaves the method with its own exception.
                        Thread.Sleep(400);
                    }
                    else
                    {
                        throw new OperationFailureException("ACK Error.", retVal);
                    }
                }
                else
                {
                    _logger.Error("NGE_stop Failed to get response for command: retVal ", NGE_API_STATUS.NGE_API_ERROR_GET_ERROR);
                    throw new OperationFailureException("NGE Stop - Failed to get response.", NGE_API_STATUS.NGE_API_ERROR_GET_ERROR);
                }
            }
            else
            {
                _logger.Error("NGE_stop - Failed to transmit: retVal ", retVal);
                throw new OperationFailureException("NGE Stop - Failed to transmit.", retVal);
            }
            _logger.Info("End - NGE_stop");
        }

        /// <summary>
        /// Same exchange as NGE_stop with the pause command and NGE_PKT_PAUSE in the ACK check, but
        /// with no event and no sleeps; it returns as soon as the acknowledgement passes.
        /// </summary>
        public void NGE_pause()
        {
            NGE_packet_s packetRecord = new NGE_packet_s();
            _logger.Info("Begin - NGE_pause");
            Rx.ClearSyncQueue();

            NGE_API_STATUS retVal = Tx.txPauseCmd();
            _logger.Info("NGE_pause txStopCmd: retVal ", retVal);
            if (retVal == NGE_API_STATUS.NGE_API_STATUS_SUCCESS)
            {
                packetRecord = Rx.DequeueNextSyncPacket(DateTime.Now);
                _logger.Info("NGE_pause rx.DequeueNextSyncPacket: retVal ", retVal);
                if (packetRecord != null)
                {
                    retVal = nGEutil.checkACK(NGEConstants.NGE_PKT_PAUSE, packetRecord);
                    _logger.Info("NGE_pause checkACK: retVal ", retVal);
                    if (retVal != NGE_API_STATUS.NGE_API_STATUS_SUCCESS)
                    {
                        throw new OperationFailureException("NGE Pause - ACK Error.", retVal);
                    }
                }
                else
                {
                    // A missing reply is thrown with NGE_API_ERROR_GET_ERROR, like the other
                    // exchanges.
                    retVal = NGE_API_STATUS.NGE_API_ERROR_RECEIVE_TIMEOUT;
                    _logger.Error("NGE_pause Failed to get response for command: retVal ", NGE_API_STATUS.NGE_API_ERROR_GET_ERROR);
                    throw new OperationFailureException("NGE Pause - Failed to get response.", NGE_API_STATUS.NGE_API_ERROR_GET_ERROR);
                }
   
            }
            else
            {
                _logger.Error("NGE_pause Failed to transmit: retVal ", retVal);
                throw new OperationFailureException("NGE Pause - Failed to transmit.", retVal);
            }
            _logger.Info("End - NGE_pause");
            
        }

        /// <summary>
        /// Mirror of NGE_pause for the resume command: clear the synchronous queue, transmit,
        /// require one reply and check it against NGE_PKT_RESUME; failures throw and success raises
        /// no event.
        /// </summary>
        public void NGE_resume()
        {
            NGE_packet_s packetRecord = new NGE_packet_s();
            _logger.Info("Begin - NGE_resume");
            Rx.ClearSyncQueue();

            NGE_API_STATUS retVal = Tx.txResumeCmd();
            _logger.Info("NGE_resume txStopCmd: retVal ", retVal);
            if (retVal == NGE_API_STATUS.NGE_API_STATUS_SUCCESS)
            {
                packetRecord = Rx.DequeueNextSyncPacket(DateTime.Now);
                _logger.Info("NGE_resume rx.DequeueNextSyncPacket: retVal ", retVal);
                if (packetRecord != null)
                {
                    retVal = nGEutil.checkACK(NGEConstants.NGE_PKT_RESUME, packetRecord);
                    _logger.Info("NGE resume - checkACK: retVal ", retVal);
                    if (retVal != NGE_API_STATUS.NGE_API_STATUS_SUCCESS)
                    {
                        throw new OperationFailureException("NGE resume - ACK Error.", retVal);
                    }
                }
                else
                {
                    _logger.Error("NGE_resume Failed to get response for command: retVal ", NGE_API_STATUS.NGE_API_ERROR_GET_ERROR);
                    throw new OperationFailureException("NGE resume - Failed to get response.", NGE_API_STATUS.NGE_API_ERROR_GET_ERROR);
                }
            }
            else
            {
                _logger.Error("NGE_resume Failed to get response for command: retVal ", retVal);
                throw new OperationFailureException("NGE Resume - Failed to transmit command.", retVal);
            }
            _logger.Info("End - NGE_resume");
        }

        #endregion
        #region Config

        /// <summary>
        /// Writes one NVM parameter and waits for its acknowledgement, checked against
        /// NGE_PKT_SET_NVM_PARAM. Only the IDs handled by formatNVMParamToPayload are accepted; any
        /// other throws with NGE_API_ERROR_UNSUPPORTED_PARAMID before anything is sent. The boxed
        /// type must match the cast for the ID, for example ushort for the threshold and gain
        /// parameters and uint for NGE_PARAM_USER_NVM.
        /// </summary>
        public void NGE_setNVMParam(ushort paramID, object paramValue)
        {
            NGE_API_STATUS retVal = NGE_API_STATUS.NGE_API_STATUS_SUCCESS;

            NGE_packet_s transactionRecord = new NGE_packet_s();
            
            List<byte> outPayload = new List<byte>();
            _logger.Info("Begin - NGE_setNVMParam : paramID " + paramID.ToString());

            retVal = formatNVMParamToPayload(outPayload, paramID, paramValue);
             _logger.Info("NGE_setNVMParam formatNVMParamToPayload : retVal  " , retVal);

            // Here the queue is cleared after formatting instead of before; it still happens
            // before transmitting, which is what ties the next packet to this command.
            Rx.ClearSyncQueue();

            if (retVal == NGE_API_STATUS.NGE_API_STATUS_SUCCESS)
            {
                retVal = Tx.txSetNVMCmd(outPayload);
                _logger.Info("NGE_setNVMParam txSetNVMCmd : retVal  " , retVal);
            }
            else
            {
                _logger.Error("NGE_setNVMParam. Failed to format parameter payload. Status  " , retVal);
                throw new OperationFailureException("SetNVMParam - Failed to format parameter payload.", retVal);
            }
            if (retVal == NGE_API_STATUS.NGE_API_STATUS_SUCCESS)
            {
                transactionRecord = Rx.DequeueNextSyncPacket(DateTime.Now);
              
                if (transactionRecord != null)
                {
                    retVal = nGEutil.checkACK(NGEConstants.NGE_PKT_SET_NVM_PARAM, transactionRecord);
                    _logger.Info("NGE_setNVMParam checkACK : retVal", retVal);
                    if (retVal != NGE_API_STATUS.NGE_API_STATUS_SUCCESS)
                    {
                        throw new OperationFailureException("SetNVMParam - ACK Error.", retVal);
                    }
                }
                else
                {
                    _logger.Info("NGE_setNVMParam - Failed to get response.: retVal", NGE_API_STATUS.NGE_API_ERROR_GET_ERROR);
                    throw new OperationFailureException("SetNVMParam - Failed to get response.", NGE_API_STATUS.NGE_API_ERROR_GET_ERROR);
                }
            }
            else
            {
                _logger.Error("NGE_setNVMParam : Failed to transmit set param command: retVal ", retVal.ToString());
                throw new OperationFailureException("SetNVMParam - Failed to transmit command", retVal);
            }
            
            _logger.Info("End - NGE_setNVMParam: retVal  ", retVal);
        }

        /// <summary>
        /// Reads one NVM parameter with the same two-packet exchange as NGE_getParam: a
        /// NGE_PKT_GET_PARAM_RESPONSE echoing the ID, parsed with formatPayloadToNVMParam, then a
        /// second packet checked against NGE_PKT_GET_NVM_PARAM. The caller's object is filled
        /// before the acknowledgement is checked, and a missing second packet throws
        /// NGE_API_ERROR_GET_ERROR whatever the parse result.
        /// </summary>
        public void NGE_getNVMParam(ushort paramID, object paramValue)
        {
            NGE_API_STATUS retVal = NGE_API_STATUS.NGE_API_STATUS_SUCCESS;
            NGE_API_STATUS ackRetVal = NGE_API_STATUS.NGE_API_STATUS_SUCCESS;
            _logger.Info("Begin - NGE_getNVMParam : paramID " , paramID);

            Rx.ClearSyncQueue();
            retVal = Tx.txGetNVMCmd(paramID);
            _logger.Info("NGE_getNVMParam : after txGetNVMCmd : retVal " , retVal);

            if (retVal == NGE_API_STATUS.NGE_API_STATUS_SUCCESS)
            {
                NGE_packet_s transactionRecord = Rx.DequeueNextSyncPacket(DateTime.Now);
                // A missing reply throws here, before the packet type is examined.
                if (transactionRecord == null)
                {
                    _logger.Error("GE_getNVMParam : Failed to get response for command. Status " , NGE_API_STATUS.NGE_API_ERROR_GET_ERROR);
                    throw new OperationFailureException("GetNVMParam - Failed to get response.", NGE_API_STATUS.NGE_API_ERROR_GET_ERROR);
                }

                if (transactionRecord.type == NGEConstants.NGE_PKT_GET_PARAM_RESPONSE)
                {
                    int startIndex = 0;
                    // Same high-byte-first echo as in NGE_getParam: for paramID 0x0102 the payload
                    // must start 0x01, 0x02.
                    int respParamID = (256 * transactionRecord.payload[startIndex++]) + transactionRecord.payload[startIndex++];

                    if (respParamID == paramID)
                    {
                        retVal = formatPayloadToNVMParam(transactionRecord, paramID, paramValue);
                        _logger.Info("NGE_getNVMParam : after formatPayloadToNVMParam retVal  ", retVal);

                        //Wait for ACK.
                        NGE_packet_s transactionRecordAck = Rx.DequeueNextSyncPacket(DateTime.Now);
                        _logger.Info("NGE_getNVMParam : after GetNextSyncPacket retVal  ", retVal);
                        if (transactionRecordAck != null)
                        {
                            if (retVal == NGE_API_STATUS.NGE_API_STATUS_SUCCESS)
                            {
                                ackRetVal = nGEutil.checkACK(NGEConstants.NGE_PKT_GET_NVM_PARAM, transactionRecordAck);
                                _logger.Info("End - NGE_getNVMParam : after checkACK retVal  ", retVal);

                                
                                if (ackRetVal != NGE_API_STATUS.NGE_API_STATUS_SUCCESS)
                                {
                                    throw new OperationFailureException("GetNVMParam - ACK Error.", ackRetVal);
                                }
                            }
                            else
                            {
                                _logger.Error("NGE_getNVMParam :  Error parsing parameter from response payload.:", retVal);
                                throw new OperationFailureException("GetNVMParam - Error parsing parameter from response payload.", retVal);
                            }
                        }
                        else
                        {
                            _logger.Info("NGE_getNVMParam :  Failed to get ACK :" + retVal.ToString());
                            throw new OperationFailureException("GetNVMParam - Failed to get ACK", NGE_API_STATUS.NGE_API_ERROR_GET_ERROR);
                        }
                    }
                    else
                    {
                        _logger.Error("NGE_getNVMParam : Unexpected parameter. Status  ", NGE_API_STATUS.NGE_API_ERROR_GET_ERROR);
                        throw new OperationFailureException("GetNVMParam - Param ID mismatch.", NGE_API_STATUS.NGE_API_ERROR_GET_ERROR);
                    }
                }
                else
                {
                    _logger.Error("NGE_getNVMParam : Unexpected response. Status  ", NGE_API_STATUS.NGE_API_ERROR_GET_ERROR);
                    throw new OperationFailureException("GetNVMParam - Wrong response.", NGE_API_STATUS.NGE_API_ERROR_GET_ERROR);
                }
            }
            else
            {
                _logger.Error("NGE_getNVMParam : Failed to get response for command. Status  ", retVal);
                throw new OperationFailureException("GetNVMParam - Failed to transmit command.", retVal);
            }
           
        }

        #endregion
        #region FirmwareUpdate

        /// <summary>
        /// Runs the load-begin handshake and logs its status; the method neither throws nor returns
        /// that status, so it returns normally when the handshake fails.
        /// </summary>
        public void NGE_fwUpdate_fast(string filename)
        {
            NGE_API_STATUS retVal = NGE_API_STATUS.NGE_API_STATUS_SUCCESS;
            _logger.Info("Begin - NGE_fwUpdate_fast : paramID ");

            retVal = this.NGE_fwLoadBegin();
            _logger.Info("NGE_fwUpdate_fast NGE_fwLoadBegin: retVal(%d)", retVal);

            if (retVal == NGE_API_STATUS.NGE_API_STATUS_SUCCESS)
            {
                _logger.Info("NGE_fwUpdate_fast fwLoadCont_kickoff: retVal(%d)", retVal);
                if (retVal != NGE_API_STATUS.NGE_API_STATUS_SUCCESS)
                {
                    _logger.Error("NGE_fwUpdate_fast Failed to kick-off update: Status(%d)", retVal);
                }
            }

            _logger.Info("End - NGE_fwUpdate_fast: retVal(%d)", retVal);
        }

        /// <summary>
        /// Runs a DatFileFwUpdate and reports the outcome only through UpdateStatusNotify, never by
        /// throwing or returning a status. The load-begin handshake comes first; when it fails the
        /// updater is not created and the reported byte is 22. Otherwise the updater receives the
        /// receive and transmit objects, the transmitter's Connection, the filename and the two
        /// progress events, and its Start result becomes the reported byte.
        /// </summary>
        public void NGE_fwUpdateDatFile(string filename)
        {
            byte retVal = 0;
           
            NGE_API_STATUS beginStatus = this.NGE_fwLoadBegin();
            _logger.Info("Begin - NGE_fwUpdate");

            if (beginStatus != NGE_API_STATUS.NGE_API_STATUS_SUCCESS)
            {
                retVal = 22;
                _logger.Error("NGE_fwUpdate Failed to Begin update: Status(%d)", beginStatus);
            }
            else
            {
                // The events are passed as their current delegate values, so the updater gets the
                // subscribers present at this moment, or null when there are none.
                DatFileFwUpdate datFileFwUpdate = new DatFileFwUpdate(Rx, Tx,
                    Tx.Connection, filename, UpdateProgressNotify, UpdateMessagesNotify);
                retVal = datFileFwUpdate.Start();
               
            }

            // Raised on both paths, once per call, with a null sender.
            UpdateStatusNotify?.Invoke(null, retVal);
        }

        /// <summary>
        /// Same steps as NGE_fwUpdate_fast: the load-begin handshake runs, its status is logged,
        /// and the method returns normally whatever that status is.
        /// </summary>
        public void NGE_fwUpdate(string filename)
        {
            NGE_API_STATUS retVal = NGE_API_STATUS.NGE_API_STATUS_SUCCESS;
            retVal = this.NGE_fwLoadBegin();
            _logger.Info("Begin - NGE_fwUpdate");

            if (retVal == NGE_API_STATUS.NGE_API_STATUS_SUCCESS)
            {
                _logger.Info("NGE_fwUpdate fwLoadCont_kickoff: retVal(%d)", retVal);
                if (retVal != NGE_API_STATUS.NGE_API_STATUS_SUCCESS)
                {
                    _logger.Error("NGE_fwUpdate Failed to kick-off update: Status(%d)", retVal);
                }
            }
            _logger.Info("End - NGE_fwUpdate: retVal(%d)", retVal);
        }

        #endregion
        #region Private methods

        /// <summary>
        /// Opens a firmware load. Both receive queues are cleared, a fixed command code is written
        /// with no payload, and one synchronous reply is required and checked with checkACK against
        /// the literal 16. Unlike the public exchanges it returns a status instead of throwing: the
        /// transmit status if sending failed, NGE_API_ERROR_GET_ERROR for no reply, or the checkACK
        /// result.
        /// </summary>
        private NGE_API_STATUS NGE_fwLoadBegin()
        {
            _logger.Info("Begin - NGE_fwLoadBegin");
            NGE_API_STATUS retVal = NGE_API_STATUS.NGE_API_STATUS_SUCCESS;

            // The asynchronous queue is cleared as well as the synchronous one, so packets queued
            // before the load began are gone when the update reads from either queue.
            Rx.ClearASyncQueue();
            Rx.ClearSyncQueue();

            retVal = Tx.WriteCmd(2064, null);
            _logger.Info("NGE_fwLoadBegin txCmd: retVal(%d)", retVal);

            if (retVal == NGE_API_STATUS.NGE_API_STATUS_SUCCESS)
            {
                NGE_packet_s packetRecord = Rx.DequeueNextSyncPacket(DateTime.Now);
                _logger.Info("NGE_fwLoadBegin DequeueNextSyncPacket: retVal :" + retVal);
                if (packetRecord == null)
                {
                    _logger.Error("NGE_fwLoadBegin : Failed to get response for command. Status : ", NGE_API_STATUS.NGE_API_ERROR_GET_ERROR);
                    retVal = NGE_API_STATUS.NGE_API_ERROR_GET_ERROR;
                }

                _logger.Info("NGE_fwLoadBegin : after DequeueNextSyncPacket retVal  ", retVal);
                if (packetRecord != null)
                {
                    retVal = nGEutil.checkACK(16, packetRecord);
                    _logger.Info("End - NGE_fwLoadBegin : after checkACK retVal  ", retVal);
                }
            }
            else
            {
                _logger.Error("NGE_fwLoadBegin: Failed to transmit command. Status:" + retVal);
            }
            _logger.Error("End - NGE_fwLoadBegin: retVal :" + retVal);
            return retVal;
        }

        /// <summary>
        /// Fills the caller's object from a GET NVM response. Each ID has its own target type, and
        /// a mismatched object throws InvalidCastException. IDs not listed, and the ELEV_COMP and
        /// UART0_SETTINGS cases, leave the object untouched, and the method returns success in
        /// every case.
        /// </summary>
        private NGE_API_STATUS formatPayloadToNVMParam(NGE_packet_s thisPacket, ushort paramID, object paramValue)

        {
            // Starts after the two-byte parameter ID the response echoes, which NGE_getNVMParam
            // has already matched.
            int index = 2;

            switch (paramID)
            {
                case NGEConstants.NGE_PARAM_REGULATOR_REGION:
                    ((RegulatorRegion)paramValue).regionIdx = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                    break;
                // These single-byte values are read at index 2 without advancing, since nothing
                // follows them.
                case NGEConstants.NGE_PARAM_HARDWARE_VERSION:
                case Parameters.BIN_PARAM_CFG_HH_OR_FIXED_MODE:
                case Parameters.BIN_PARAM_CFG_OVER_TEMP_PROTECT:
                    ((ValueObject)paramValue).ByteValue = thisPacket.payload[index];
                    break;
                // The OEM reserved values are single bytes placed in Value.value; writing these
                // IDs also sends one byte, the low byte of the given number.
                case NGEConstants.NGE_PARAM_OEM_RESERVED0:
                case NGEConstants.NGE_PARAM_OEM_RESERVED1:
                case NGEConstants.NGE_PARAM_OEM_RESERVED2:
                case NGEConstants.NGE_PARAM_OEM_RESERVED3:
                case NGEConstants.NGE_PARAM_OEM_RESERVED4:
                case NGEConstants.NGE_PARAM_OEM_RESERVED5:
                    ((Value)paramValue).value = thisPacket.payload[index];
                    break;
                // These six configuration values are 32-bit and go into ValueObject.Uint32Value.
                case Parameters.BIN_PARAM_CFG_DEFAULT_INTERFACE:
                case Parameters.BIN_PARAM_CFG_BOOT_COUNT:
                case Parameters.BIN_PARAM_CFG_SERIAL_NUMBER:
                case Parameters.BIN_PARAM_CFG_RCI_START:
                case Parameters.BIN_PARAM_CFG_CLI_LOCK:
                case Parameters.BIN_PARAM_CFG_SLEEP_DEPTH:
                    ((ValueObject)paramValue).Uint32Value = nGEutil.readIn32BitValue(thisPacket.payload, ref index);
                    break;
                // 16-bit values widened into the 32-bit Uint32Value; the write path sends them as
                // two bytes from a ushort.
                case Parameters.BIN_PARAM_CFG_ANTCNCT_THRESH:
                case Parameters.BIN_PARAM_CFG_RX_GAIN:
                    ((ValueObject)paramValue).Uint32Value = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                    break;
                case NGEConstants.NGE_PARAM_USER_NVM:
                    ((UserNVM)paramValue).value = nGEutil.readIn32BitValue(thisPacket.payload, ref index);
                    break;
                // These two IDs parse nothing, so the caller's object keeps whatever it held
                // before.
                case Parameters.BIN_PARAM_CFG_ELEV_COMP:
                case Parameters.BIN_PARAM_CFG_UART0_SETTINGS:
                    break;
                // The four calibration values are 16 bits each, widened into Uint32Value, matching
                // the two-byte write in formatNVMParamToPayload.
                case Parameters.BIN_PARAM_CAL_FWD_PWR_DET_LPRF_LO:
                case Parameters.BIN_PARAM_CAL_FWD_PWR_DET_LPRF_HI:
                case Parameters.BIN_PARAM_CAL_FWD_PWR_DET_HPRF_LO:
                case Parameters.BIN_PARAM_CAL_FWD_PWR_DET_HPRF_HI:
                    ((ValueObject)paramValue).Uint32Value = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                    break;
                case NGEConstants.NGE_PARAM_GPIO_DIRECTION:
                    ((GpioDir)paramValue).gpioDir = thisPacket.payload[index++];
                    break;
                case NGEConstants.NGE_PARAM_GPIO_READ_WRITE:
                    ((GpioReadWrite)paramValue).GpioRdWrt = thisPacket.payload[index++];
                    break;
                // Layout: one mask byte, then two 16-bit hold times, 5 bytes after the ID.
                case NGEConstants.NGE_PARAM_GPIO_START:
                    {
                        GPIOStart _paramValue = (GPIOStart)paramValue;
                        _paramValue.GpioBitMask = thisPacket.payload[index++];
                        _paramValue.Gpio1HoldTime = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                        _paramValue.Gpio2HoldTime = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                    }
                    break;
            }

            return NGE_API_STATUS.NGE_API_STATUS_SUCCESS;
        }
        /// <summary>
        /// Encodes a runtime parameter value for NGE_setParam. Almost every layout opens with the
        /// two-byte ID and continues with fields in a fixed order, which formatPayloadToParam reads
        /// back in the same order for IDs both handle. Named IDs are matched first; the default
        /// branch then tests ID ranges in order, and the first range containing the ID wins. A
        /// value of the wrong type throws InvalidCastException, since unboxing needs the exact
        /// boxed type: an int passed where a uint is expected throws.
        /// </summary>
        private NGE_API_STATUS formatParamToPayload(List<byte> payload, ushort paramID, object paramValue)
        {
            NGE_API_STATUS retVal = NGE_API_STATUS.NGE_API_STATUS_SUCCESS;

            switch (paramID)
            {
                // Layout: ID, one enable byte, then the 16-bit packet type; NGE_GetTemperature
                // uses this to switch radio-start packets off and on.
                case NGEConstants.NGE_PARAM_PACKET_TYPE:
                    {
                        PacketTypeEnable _paramValue = (PacketTypeEnable)paramValue;
                        nGEutil.writeIn16BitValue(paramID, payload);
                        payload.Add(_paramValue.enable);
                        {
                            nGEutil.writeIn16BitValue(_paramValue.packetRespType, payload);
                        }
                        break;
                    }
                // Written byte by byte, high byte first. For 915250 (0x000DF732) the four value
                // bytes after the two ID bytes are 0x00, 0x0D, 0xF7, 0x32. The value must be boxed
                // as uint.
                case NGEConstants.NGE_PARAM_TX_FREQUENCY:
                    {
                        uint _paramValue = (uint)paramValue;

                        payload.Add((byte)((paramID & 0xFF00) >> 8));
                        payload.Add((byte)(paramID & 0xFF));

                        payload.Add((byte)((_paramValue & 0xFF000000) >> 24));
                        payload.Add((byte)((_paramValue & 0xFF0000) >> 16));
                        payload.Add((byte)((_paramValue & 0xFF00) >> 8));
                        payload.Add((byte)(_paramValue & 0xFF));
                        break;
                    }
                // 13 bytes after the ID: a 32-bit time, 16-bit olioLoops and tagCount, a
                // gpioBitMask byte and two 16-bit hold times, read back in this order by
                // formatPayloadToParam.
                case NGEConstants.NGE_PARAM_PER_RADIO_STOP:
                    {
                        var _paramValue = (PerRadioStop)paramValue;

                        nGEutil.writeIn16BitValue(paramID, payload);
                        nGEutil.writeIn32BitValue(_paramValue.time, payload);
                        nGEutil.writeIn16BitValue(_paramValue.olioLoops, payload);
                        nGEutil.writeIn16BitValue(_paramValue.tagCount, payload);
                        payload.Add(_paramValue.gpioBitMask);
                        nGEutil.writeIn16BitValue(_paramValue.gpio1HoldTime, payload);
                        nGEutil.writeIn16BitValue(_paramValue.gpio2HoldTime, payload);
                        break;
                    }
                // Sent as 32 bits and must be boxed as uint; the read side returns it in
                // ValueObject.Uint32Value.
                case NGEConstants.NGE_PARAM_TX_PWR:
                    {
                        uint _paramValue = (uint)paramValue;
                        nGEutil.writeIn16BitValue(paramID, payload);
                        nGEutil.writeIn32BitValue(_paramValue, payload);
                        break;
                    }
                // Single-byte settings like this one must be passed as a boxed byte; the same
                // shape repeats for several IDs below.
                case NGEConstants.NGE_PARAM_REGULATOR_AUTORESCALAR:
                    {
                        byte _paramValue = (byte)paramValue;
                        nGEutil.writeIn16BitValue(paramID, payload);
                        payload.Add(_paramValue);
                        break;
                    }
                // Three bytes after the ID: Enable, then the two RSSI thresholds, read back in the
                // same order.
                case NGEConstants.NGE_PARAM_REPORT_FILTER_RSSI:
                    {
                        ReportFilterRssi _paramValue = (ReportFilterRssi)paramValue;
                        nGEutil.writeIn16BitValue(paramID, payload);
                        payload.Add(_paramValue.Enable);
                        payload.Add(_paramValue.RSSI_thresholdA);
                        payload.Add(_paramValue.RSSI_thresholdB);
                        break;
                    }
                // Enable, GlobalOrPerOlio and a 32-bit Duration, 6 bytes after the ID.
                case NGEConstants.NGE_PARAM_REPORT_FILTER_LAST_REPORT:
                    {
                        ReportFilterLastReport _paramValue = (ReportFilterLastReport)paramValue;
                        nGEutil.writeIn16BitValue(paramID, payload);
                        payload.Add(_paramValue.Enable);
                        payload.Add(_paramValue.GlobalOrPerOlio);
                        nGEutil.writeIn32BitValue(_paramValue.Duration, payload);
                        break;
                    }
                case NGEConstants.NGE_PARAM_GPIO_DIRECTION:
                    {
                        byte _paramValue = (byte)paramValue;
                        nGEutil.writeIn16BitValue(paramID, payload);
                        payload.Add(_paramValue);
                        break;
                    }
                case NGEConstants.NGE_PARAM_GPIO_READ_WRITE:
                    {
                        GpioReadWrite _paramValue = (GpioReadWrite)paramValue;
                        nGEutil.writeIn16BitValue(paramID, payload);
                        payload.Add(_paramValue.GpioRdWrt);
                        break;
                    }
                case NGEConstants.NGE_PARAM_GPIO_START:
                    {
                        GPIOStart _paramValue = (GPIOStart)paramValue;
                        nGEutil.writeIn16BitValue(paramID, payload);
                        payload.Add(_paramValue.GpioBitMask);
                        nGEutil.writeIn16BitValue(_paramValue.Gpio1HoldTime, payload);
                        nGEutil.writeIn16BitValue(_paramValue.Gpio2HoldTime, payload);
                        break;
                    }
                case NGEConstants.NGE_PARAM_REGULATOR_REGION_OVERRIDE:
                    {
                        RegOnOff _paramValue = (RegOnOff)paramValue;
                        nGEutil.writeIn16BitValue(paramID, payload);
                        nGEutil.writeIn16BitValue(_paramValue.MsMaxOnTime, payload);
                        nGEutil.writeIn16BitValue(_paramValue.MsMinOffTime, payload);
                        break;
                    }

                // The threshold is sent through its ushort bit pattern, so -70 goes out as 0xFFBA;
                // the read side casts it back to short.
                case NGEConstants.NGE_PARAM_REGULATOR_LBT:
                    {
                        RegLBT _paramValue = (RegLBT)paramValue;
                        nGEutil.writeIn16BitValue(paramID, payload);
                        payload.Add(_paramValue.typeLBT);
                        nGEutil.writeIn16BitValue((ushort)_paramValue.thrshldLBT, payload);
                        payload.Add(_paramValue.filterBWIdx);
                        payload.Add(_paramValue.measurementTime_ms);
                        break;
                    }
                case NGEConstants.NGE_PARAM_REGULATOR_HOPLOGIC:
                    {
                        HopLogic _paramValue = (HopLogic)paramValue;
                        nGEutil.writeIn16BitValue(paramID, payload);
                        payload.Add(_paramValue.Hoplogic);
                        break;
                    }
                case NGEConstants.NGE_PARAM_CW_OFF_ON_AUTORESCALAR:
                    {
                        byte _paramValue = (byte)paramValue;
                        nGEutil.writeIn16BitValue(paramID, payload);
                        payload.Add(_paramValue);
                        break;
                    }
                case NGEConstants.NGE_PARAM_CW_SIGNAL_ON_OFF:
                    {
                        byte _paramValue = (byte)paramValue;
                        nGEutil.writeIn16BitValue(paramID, payload);
                        payload.Add(_paramValue);
                        break;
                    }
                case NGEConstants.NGE_PARAM_SPEC_ANALYZER:
                    {
                        SpecAN _paramValue = (SpecAN)paramValue;
                        nGEutil.writeIn16BitValue(paramID, payload);
                        nGEutil.writeIn16BitValue(_paramValue.num_RSSI_samp, payload);
                        payload.Add(_paramValue.num_meas_iter);
                        payload.Add(_paramValue.filterBWIdx);
                        break;
                    }
                // enable, session and a 16-bit txPwr, 4 bytes after the ID, matching what
                // formatPayloadToParam reads for this ID.
                case NGEConstants.NGE_PARAM_DYNAMIC_POWER_OPTIMIZATION:
                    {
                        DynamicPwrOPT _paramValue = (DynamicPwrOPT)paramValue;
                        nGEutil.writeIn16BitValue(paramID, payload);
                        payload.Add(_paramValue.enable);
                        payload.Add(_paramValue.session);
                        nGEutil.writeIn16BitValue(_paramValue.txPwr, payload);
                        break;

                    }
                case Parameters.BIN_PARAM_DB_GET_N_TAGS_DELAY:
                    {
                        byte _paramValue = (byte)paramValue;
                        nGEutil.writeIn16BitValue(paramID, payload);
                        payload.Add(_paramValue);
                        break;
                    }
                case NGEConstants.NGE_PARAM_INV_RSSI_FILT_ENABLE:
                case NGEConstants.NGE_PARAM_INV_PHASE_FILT_ENABLE:
                case NGEConstants.NGE_PARAM_INV_MIC_FILT_ENABLE:
                case NGEConstants.NGE_PARAM_INV_ALGO_PARAM_SELECT:
                case NGEConstants.NGE_PARAM_SKIP_TAG_SINGULATION:
                    {
                        byte _paramValue = (byte)paramValue;
                        nGEutil.writeIn16BitValue(paramID, payload);
                        payload.Add(_paramValue);
                        break;
                    }
                case Parameters.BIN_PARAM_BLOCK_SIZE:
                    {
                        byte _paramValue = (byte)paramValue;
                        nGEutil.writeIn16BitValue(paramID, payload);
                        payload.Add(_paramValue);
                        break;
                    }
                case NGEConstants.NGE_PARAM_DETECT_THRESH:
                    {
                        DetectThresh _paramValue = (DetectThresh)paramValue;
                        nGEutil.writeIn16BitValue(paramID, payload);
                        payload.Add(_paramValue.noAutoChange);
                        payload.Add(_paramValue.scaleFactor);
                        payload.Add(_paramValue.scaleRShift);
                        break;
                    }
                // Both 16-bit thresholds here and below must be passed as a boxed ushort and are
                // read back widened into Uint32Value.
                case NGEConstants.NGE_PARAM_OEM1_JIT_THRSLD:
                    {
                        ushort _paramValue = (ushort)paramValue;
                        nGEutil.writeIn16BitValue(paramID, payload);
                        nGEutil.writeIn16BitValue(_paramValue, payload);
                        break;
                    }
                case NGEConstants.NGE_PARAM_OEM1_DWELL_THRSLD:
                    {
                        ushort _paramValue = (ushort)paramValue;
                        nGEutil.writeIn16BitValue(paramID, payload);
                        nGEutil.writeIn16BitValue(_paramValue, payload);
                        break;
                    }
                case NGEConstants.NGE_PARAM_OEM1_STOP_CNT_THRSLD:
                    {
                        byte _paramValue = (byte)paramValue;
                        nGEutil.writeIn16BitValue(paramID, payload);
                        payload.Add(_paramValue);
                        break;
                    }
                case NGEConstants.NGE_PARAM_OEM1_JIT_CONSEC_HIT_CNT:
                    {
                        byte _paramValue = (byte)paramValue;
                        nGEutil.writeIn16BitValue(paramID, payload);
                        payload.Add(_paramValue);
                        break;
                    }
                // Passed as a byte but sent as a 16-bit field; the read side also reads 16 bits,
                // into Uint32Value.
                case NGEConstants.NGE_PARAM_OEM1_DWELL_CONSEC_HIT_CNT:
                    {
                        byte _paramValue = (byte)paramValue;
                        nGEutil.writeIn16BitValue(paramID, payload);
                        nGEutil.writeIn16BitValue(_paramValue, payload);
                        break;
                    }
                case NGEConstants.NGE_PARAM_OEM1_DUTY_CYCLE_PERCENTAGE:
                    {
                        DutyCycle _paramValue = (DutyCycle)paramValue;
                        nGEutil.writeIn16BitValue(paramID, payload);
                        payload.Add(_paramValue.Percentage);
                        break;
                    }
                // Nothing is written, not even the ID, and the status stays success, so
                // NGE_setParam transmits an empty payload for this ID.
                case NGEConstants.NGE_PARAM_REGISTER_READ:
                    //Ignore
                    break;
                default:
                    {
                        // Olio layout, 25 bytes after the ID: enabled (byte), virtTxAnt and
                        // virtRxAnt (16 bits each), stopCondType (byte), stopCondValue and txPwr
                        // (16 bits each), selectOpsBitMask (32), invParamIdx (byte),
                        // accessOpsBitMask (64) and LPIdx (16).
                        if ((NGEConstants.NGE_PARAM_DEFAULT_OLIO_BASE <= paramID) && (paramID <= NGEConstants.NGE_PARAM_DEFAULT_OLIO_END))
                        {
                            Olio _paramValue = (Olio)paramValue;
                            nGEutil.writeIn16BitValue(paramID, payload);
                            payload.Add((byte)_paramValue.enabled);
                            nGEutil.writeIn16BitValue(_paramValue.virtTxAnt, payload);
                            nGEutil.writeIn16BitValue(_paramValue.virtRxAnt, payload);
                            payload.Add((byte)_paramValue.stopCondType);
                            nGEutil.writeIn16BitValue(_paramValue.stopCondValue, payload);
                            nGEutil.writeIn16BitValue(_paramValue.txPwr, payload);
                            nGEutil.writeIn32BitValue(_paramValue.selectOpsBitMask, payload);
                            payload.Add((byte)_paramValue.invParamIdx);
                            nGEutil.writeIn64BitValue(_paramValue.accessOpsBitMask, payload);
                            nGEutil.writeIn16BitValue(_paramValue.LPIdx, payload);
                        }
                        else if ((NGEConstants.NGE_PARAM_DEFAULT_INV_BASE <= paramID) && (paramID <= NGEConstants.NGE_PARAM_DEFAULT_INV_END))
                        {
                            InventoryOperation _paramValue = (InventoryOperation)paramValue;
                            nGEutil.writeIn16BitValue(paramID, payload);
                            payload.Add(_paramValue.enable);
                            payload.Add(_paramValue.protocol);

                            // After enable and protocol, only the ISO18K and block-write protocols
                            // append fields; any other protocol sends just those two bytes.
                            if (_paramValue.protocol == NGEConstants.NGE_PARAM_PROTOCOL_ISO18K)
                            {
                                payload.Add(_paramValue.configInfo.sel);
                                payload.Add(_paramValue.configInfo.session);
                                payload.Add(_paramValue.configInfo.target);
                                payload.Add(_paramValue.configInfo.initQ);
                            }
                            else if (_paramValue.protocol == NGEConstants.NGE_PARAM_PROTOCOL_BLOCK_WRITE)
                            {
                                AccessOpBlockWrite invBlockWrite = _paramValue.accessOpBlockWrite;
                                payload.Add(invBlockWrite.membank);
                                nGEutil.writeIn16BitValue(invBlockWrite.wordPointer, payload);
                                payload.Add(invBlockWrite.wordCount);
                                // The loop is bounded by wordCount, so data must hold at least
                                // that many entries; each word adds 2 bytes, so 3 words add 6.
                                for (int i = 0; i < invBlockWrite.wordCount; i++)
                                {
                                    nGEutil.writeIn16BitValue(invBlockWrite.data[i], payload);
                                }
                            }
                        }
                        else if (paramID == NGEConstants.NGE_PARAM_PACKET_TYPE)
                        {
                            PacketTypeEnable _paramValue = (PacketTypeEnable)paramValue;
                            nGEutil.writeIn16BitValue(paramID, payload);
                            payload.Add(_paramValue.enable);
                            nGEutil.writeIn16BitValue(_paramValue.packetRespType, payload);

                        }
                        else if (paramID == NGEConstants.NGE_PARAM_PER_RADIO_STOP)
                        {
                            PerRadioStop _paramValue = (PerRadioStop)paramValue;
                            nGEutil.writeIn16BitValue(paramID, payload);
                            nGEutil.writeIn32BitValue(_paramValue.time, payload);
                            nGEutil.writeIn16BitValue(_paramValue.olioLoops, payload);
                            nGEutil.writeIn16BitValue(_paramValue.tagCount, payload);
                            payload.Add(_paramValue.gpioBitMask);
                            nGEutil.writeIn16BitValue(_paramValue.gpio1HoldTime, payload);
                            nGEutil.writeIn16BitValue(_paramValue.gpio2HoldTime, payload);
                        }
                        else if ((NGEConstants.NGE_PARAM_DEFAULT_PKT_TYPE_BASE <= paramID) && (paramID <= NGEConstants.NGE_PARAM_DEFAULT_PKT_TYPE_END))
                        {
                            // Entries in this range carry a single 32-bit bitmask.
                            PacketTypeBitMasks _paramValue = (PacketTypeBitMasks)paramValue;
                            nGEutil.writeIn16BitValue(paramID, payload);
                            nGEutil.writeIn32BitValue(_paramValue.bitmask, payload);
                        }
                        else if ((NGEConstants.NGE_PARAM_BASE_LINK_SELECT_DATA <= paramID) && (paramID <= NGEConstants.NGE_PARAM_END_DEFAULT_LINK_SELECT_DATA))
                        {
                            // The ID is written before the variant is chosen, so a variant that
                            // writes nothing still sends the two ID bytes.
                            nGEutil.writeIn16BitValue(paramID, payload);
                            // A SelectNxpBrandIds object sends Enable and BrandID only when Enable
                            // equals NGE_SELECT_CLASS10_NXP_BRANDID; otherwise the payload is just
                            // the ID.
                            if (paramValue is SelectNxpBrandIds)
                            {
                                if (((SelectNxpBrandIds)(paramValue)).Enable == NGEConstants.NGE_SELECT_CLASS10_NXP_BRANDID)
                                {
                                    SelectNxpBrandIds _paramValue = (SelectNxpBrandIds)paramValue;
                                    payload.Add(_paramValue.Enable);
                                    nGEutil.writeIn16BitValue(_paramValue.BrandID, payload);
                                }
                            }
                            else
                            {
                                // Other objects are cast to SelectOPs and Enable picks the layout.
                                // An Enable matching none of the three constants adds nothing
                                // after the ID, and the status stays success.
                                SelectOPs _paramValue = (SelectOPs)paramValue;
                                if (_paramValue.Enable == NGEConstants.NGE_API_LINK_SELECTION_DEFAULT_ISO18K) // const configs link group select
                                {
                                    payload.Add(_paramValue.Enable);
                                    payload.Add(_paramValue.Target);
                                    payload.Add(_paramValue.Action);
                                    payload.Add(_paramValue.Membank);
                                    nGEutil.writeIn16BitValue(_paramValue.Pointer, payload);
                                    payload.Add(_paramValue.Length);
                                    // Length is in bits and the mask goes out as whole bytes,
                                    // rounded up: Length 12 sends 2 bytes, 16 sends 2, 17 sends 3
                                    // and 0 sends none. Mask must hold at least that many bytes.
                                    int selectOp_len = _paramValue.Length;
                                    if (selectOp_len % 8 != 0)
                                    {
                                        selectOp_len = (selectOp_len / 8) + 1;
                                    }
                                    else
                                    {
                                        selectOp_len = selectOp_len / 8;
                                    }
                                    for (int i = 0; i < selectOp_len; i++)
                                    {
                                        payload.Add(_paramValue.Mask[i]);
                                    }
                                    nGEutil.writeIn16BitValue(_paramValue.Truncate, payload);
                                }
                                else if (_paramValue.Enable == NGEConstants.NGE_API_LINK_SELECTION_DYNAMIC_NXP_CHALLENGE)
                                {
                                    // The object has already passed the SelectOPs cast above and
                                    // must also pass this SelectChallenges cast. Unlike the other
                                    // select layouts, Length is sent as 16 bits; Message is
                                    // rounded up to whole bytes the same way as the mask.
                                    SelectChallenges challengeValue = (SelectChallenges)paramValue;
                                    payload.Add(challengeValue.Enable);
                                    payload.Add(challengeValue.IncRespLen);
                                    payload.Add(challengeValue.Immediate);
                                    payload.Add(challengeValue.CSI);
                                    nGEutil.writeIn16BitValue(challengeValue.Length, payload);
                                    int selectOp_len = challengeValue.Length;
                                    if (selectOp_len % 8 != 0)
                                    {
                                        selectOp_len = (selectOp_len / 8) + 1;
                                    }
                                    else
                                    {
                                        selectOp_len = selectOp_len / 8;
                                    }
                                    for (int i = 0; i < selectOp_len; i++)
                                    {
                                        payload.Add(challengeValue.Message[i]);
                                    }
                                }
                                else if (_paramValue.Enable == NGEConstants.NGE_API_LINK_SELECTION_DYNAMIC_FEIG_QUERY)
                                {
                                    // Same byte layout as the ISO18K select above; only the Enable
                                    // value differs.
                                    payload.Add(_paramValue.Enable);
                                    payload.Add(_paramValue.Target);
                                    payload.Add(_paramValue.Action);
                                    payload.Add(_paramValue.Membank);
                                    nGEutil.writeIn16BitValue(_paramValue.Pointer, payload);
                                    payload.Add(_paramValue.Length);
                                    int selectOp_len = _paramValue.Length;
                                    if (selectOp_len % 8 != 0)
                                    {
                                        selectOp_len = (selectOp_len / 8) + 1;
                                    }
                                    else
                                    {
                                        selectOp_len = selectOp_len / 8;
                                    }
                                    for (int i = 0; i < selectOp_len; i++)
                                    {
                                        payload.Add(_paramValue.Mask[i]);
                                    }
                                    nGEutil.writeIn16BitValue(_paramValue.Truncate, payload);
                                }
                            }
                        }
                        else if ((NGEConstants.NGE_PARAM_BASE_ACCESSOP_CONFIGDATA <= paramID) && (paramID <= NGEConstants.NGE_PARAM_END_DEFAULT_ACCESSOP_CONFIGDATA))
                        {
                            // Access operation entries: Enabled, AccessOpType, the type-specific
                            // fields, and finally AccessCriteriaIdx and AccessStopCount, which are
                            // appended whatever the type.
                            AccessOperations _paramValue = (AccessOperations)paramValue;
                            nGEutil.writeIn16BitValue(paramID, payload);
                            payload.Add(_paramValue.Enabled);
                            payload.Add(_paramValue.AccessOpType);

                            // Each case reads only its own sub-structure of the AccessOperations
                            // object, so only the one matching AccessOpType needs to be filled.
                            switch (_paramValue.AccessOpType)
                            {
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_READ: //Read
                                    {
                                        Read _AccessOpValue = _paramValue.ReadStruct;
                                        payload.Add(_AccessOpValue.membank);
                                        nGEutil.writeIn16BitValue(_AccessOpValue.wordPointer, payload);
                                        payload.Add(_AccessOpValue.wordCount);
                                        payload.Add(_AccessOpValue.wordCountExpected);
                                        break;
                                    }
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_WRITE: //Write
                                    {
                                        Write _AccessOpValue = _paramValue.writeStruct;
                                        payload.Add(_AccessOpValue.membank);
                                        nGEutil.writeIn16BitValue(_AccessOpValue.wordPointer, payload);
                                        nGEutil.writeIn16BitValue(_AccessOpValue.data, payload);

                                        break;
                                    }
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_KILL: //Kill
                                    {
                                        Kill _AccessOpValue = _paramValue.killStruct;
                                        nGEutil.writeIn32BitValue(_AccessOpValue.password, payload);
                                        payload.Add(_AccessOpValue.recom);
                                        break;
                                    }
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_LOCK: //Lock
                                    {
                                        Lock _AccessOpValue = _paramValue.lockStruct;
                                        nGEutil.writeIn32BitValue(_AccessOpValue.maskAction, payload);
                                        break;
                                    }
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_OPEN: //Access 
                                    {
                                        Access _AccessOpValue = _paramValue.accessStruct;
                                        nGEutil.writeIn32BitValue(_AccessOpValue.password, payload);
                                        break;
                                    }
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_BLOCKWRITE: //BLOCKWRITE
                                    {
                                        // Block write: membank, 16-bit wordPointer, the wordCount
                                        // byte, then wordCount 16-bit words, so 4 words add 8
                                        // bytes; data must hold at least wordCount entries.
                                        BlockWrite _AccessOpValue = _paramValue.blockWriteStruct;
                                        payload.Add(_AccessOpValue.membank);
                                        nGEutil.writeIn16BitValue(_AccessOpValue.wordPointer, payload);
                                        payload.Add(_AccessOpValue.wordCount);
                                        for (int i = 0; i < _AccessOpValue.wordCount; i++)
                                        {
                                            nGEutil.writeIn16BitValue(_AccessOpValue.data[i], payload);
                                        }

                                        break;
                                    }
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_MULTIWORDWRITE: //MULTIWORDWRITE
                                    {
                                        MultiWordWrite _AccessOpValue = _paramValue.multiWordWriteStruct;
                                        payload.Add(_AccessOpValue.membank);
                                        nGEutil.writeIn16BitValue(_AccessOpValue.wordPointer, payload);
                                        payload.Add(_AccessOpValue.wordCount);
                                        for (int i = 0; i < _AccessOpValue.wordCount; i++)
                                        {
                                            nGEutil.writeIn16BitValue(_AccessOpValue.data[i], payload);
                                        }

                                        break;
                                    }
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_BLOCKERASE: //Block Erase
                                    {
                                        BlockErase _AccessOpValue = _paramValue.blockEraseStruct;
                                        payload.Add(_AccessOpValue.membank);
                                        nGEutil.writeIn16BitValue(_AccessOpValue.wordPointer, payload);
                                        payload.Add(_AccessOpValue.wordCount);
                                        break;
                                    }
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_BLOCKPERMALOCK: //Block Perma-Lock
                                    {
                                        // blockRange sets how many 16-bit mask words follow, so
                                        // mask must hold at least blockRange entries.
                                        BlockPermLock _AccessOpValue = _paramValue.blockPermaLockStruct;
                                        payload.Add(_AccessOpValue.readLock);
                                        payload.Add(_AccessOpValue.membank);
                                        nGEutil.writeIn16BitValue(_AccessOpValue.blockPointer, payload);
                                        payload.Add(_AccessOpValue.blockRange);
                                        for (int i = 0; i < _AccessOpValue.blockRange; i++)
                                        {
                                            nGEutil.writeIn16BitValue(_AccessOpValue.mask[i], payload);
                                        }
                                        break;
                                    }
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_AUTHENTICATE: //Authenticate 
                                    {
                                        Authenticate _AccessOpValue = _paramValue.authenticateStruct;
                                        payload.Add(_AccessOpValue.senResp);
                                        payload.Add(_AccessOpValue.incRespLen);
                                        nGEutil.writeIn16BitValue(_AccessOpValue.respLength, payload);
                                        payload.Add(_AccessOpValue.CSI);
                                        nGEutil.writeIn16BitValue(_AccessOpValue.length, payload);
                                        // The length is checked after it has been written; above
                                        // 0xFFF (4095) the method returns
                                        // NGE_API_ERROR_SET_LENGTH_TOO_LONG, and NGE_setParam
                                        // throws before the partial payload is sent.
                                        if (_AccessOpValue.length > 0xFFF)
                                        {
                                            return NGE_API_STATUS.NGE_API_ERROR_SET_LENGTH_TOO_LONG;
                                        }
                                        // length counts bits and the message goes out in 32-bit
                                        // words, rounded up: length 80 sends 80 / 32 = 2 full
                                        // words and, since 80 % 32 = 16, one more, 3 words or 12
                                        // bytes. message must hold that many entries.
                                        for (int i = 0; i < _AccessOpValue.length / 32; i++)
                                        {
                                            nGEutil.writeIn32BitValue(_AccessOpValue.message[i], payload);
                                        }
                                        if (_AccessOpValue.length % 32 > 0)
                                        {
                                            nGEutil.writeIn32BitValue(_AccessOpValue.message[_AccessOpValue.length / 32], payload);
                                        }

                                        break;
                                    }
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_READBUFFER: //Read Buffer
                                    {
                                        ReadBuffer _AccessOpValue = _paramValue.readBufferStruct;
                                        nGEutil.writeIn16BitValue(_AccessOpValue.wordPtr, payload);
                                        nGEutil.writeIn16BitValue(_AccessOpValue.bitCount, payload);
                                        break;
                                    }
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_UNTRACEABLE: //Untraceable 
                                    {
                                        Untraceable _AccessOpValue = _paramValue.untraceableStruct;
                                        payload.Add(_AccessOpValue.u);
                                        payload.Add(_AccessOpValue.EPC);
                                        payload.Add(_AccessOpValue.TID);
                                        payload.Add(_AccessOpValue.user);
                                        payload.Add(_AccessOpValue.range);
                                    break;
                                    }
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_CRYPTO10: //Crypto10 
                                    {
                                        // Three 32-bit challenge words are written, so iChallenge
                                        // needs at least three entries.
                                        Crypto10 _AccessOpValue = _paramValue.crypto10Struct;
                                        payload.Add(_AccessOpValue.keyID);
                                        nGEutil.writeIn32BitValue(_AccessOpValue.iChallenge[0], payload);
                                        nGEutil.writeIn32BitValue(_AccessOpValue.iChallenge[1], payload);
                                        nGEutil.writeIn32BitValue(_AccessOpValue.iChallenge[2], payload);
                                        payload.Add(_AccessOpValue.customData);
                                        payload.Add(_AccessOpValue.profile);
                                        nGEutil.writeIn16BitValue(_AccessOpValue.offset, payload);
                                        payload.Add(_AccessOpValue.blockCount);
                                        payload.Add(_AccessOpValue.protMode);
                                        break;
                                    }
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_NXP_SET_CONFIG: //NXPSetConfig
                                    {
                                        NxpChangeConfigs _AccessOpValue = _paramValue.NXPChangeConfigStruct;
                                        nGEutil.writeIn16BitValue(_AccessOpValue.configBits, payload);
                                    }
                                    break;
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_NXP_READPROTECT: //NXP Read Protect
                                    {
                                        NxpResetReadProtect _AccessOpValue = _paramValue.NXPResetReadProtectStruct;
                                        nGEutil.writeIn32BitValue(_AccessOpValue.password, payload);
                                    }
                                    break;
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_NXP_CHANGEEAS: //NXP Change EAS
                                    {
                                        NxpChangeEAs _AccessOpValue = _paramValue.NXPChangeEASStruct;
                                        payload.Add(_AccessOpValue.setReset);
                                    }
                                    break;
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_IMPINJ_QT: //Impinj QT
                                    {
                                        ImpinjQts _AccessOpValue = _paramValue.ImpinjQTStruct;
                                        payload.Add(_AccessOpValue.readWrite);
                                        payload.Add(_AccessOpValue.persistence);
                                        nGEutil.writeIn16BitValue(_AccessOpValue.qtControl, payload);
                                    }
                                    break;
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_FUJITSU_CHG_WORD_LCK:
                                    {
                                    
                                        FujitsuChgWordLock _AccessOpValue = _paramValue.FujitsuChgWordLockStruct;
                                        payload.Add(_AccessOpValue.membank);
                                        nGEutil.writeIn16BitValue(_AccessOpValue.wordPtr, payload);
                                        payload.Add(_AccessOpValue.payload);
                                        nGEutil.writeIn32BitValue(_AccessOpValue.password, payload);
                                    }
                                    break;
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_FUJITSU_CHG_BLK_LCK:
                                {
                                    FujitsuChgBlockLock _AccessOpValue = _paramValue.FujitsuChgBlockLockStruct;
                                    payload.Add(_AccessOpValue.blkGrpPtr);
                                    nGEutil.writeIn32BitValue(_AccessOpValue.payload, payload);
                                    nGEutil.writeIn32BitValue(_AccessOpValue.password, payload);
                                    }
                                    break;
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_FUJITSU_RD_BLK_LCK:
                                    {
                                    FujitsuReadBlockLock _AccessOpValue = _paramValue.FujitsuReadBlockLockStruct;
                                    payload.Add(_AccessOpValue.blkGrpPtr);
                                    }
                                    break;
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_FUJITSU_CHG_BLK_GRP_PWD:
                                    {
                                    FujitsuChgBlockGrpPwd _AccessOpValue = _paramValue.FujitsuChgBlockGrpPwdStruct;
                                    payload.Add(_AccessOpValue.blkGrpPtr);
                                    nGEutil.writeIn32BitValue(_AccessOpValue.data, payload);
                                    nGEutil.writeIn32BitValue(_AccessOpValue.password, payload);
                                    }
                                    break;
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_FUJITSU_BURST_WRITE:
                                    {
                                    FujitsuBurstWrite _AccessOpValue = _paramValue.FujitsuBurstWriteStruct;
                                    payload.Add(_AccessOpValue.membank);
                                    nGEutil.writeIn16BitValue(_AccessOpValue.wordPtr, payload);
                                    payload.Add(_AccessOpValue.wordCount);

                                    for (int i = 0; i < _AccessOpValue.wordCount; i++)
                                    {
                                        nGEutil.writeIn16BitValue(_AccessOpValue.data[i], payload);
                                    }
                                    }
                                    break;
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_FUJITSU_BURST_ERASE:
                                    {
                                    FujitsuBurstErase _AccessOpValue = _paramValue.FujitsuBurstEraseStruct;
                                    payload.Add(_AccessOpValue.membank);
                                    nGEutil.writeIn16BitValue(_AccessOpValue.wordPtr, payload);
                                    payload.Add(_AccessOpValue.wordCount);
                                    }
                                    break;
                                // These two types send no type-specific fields; the criteria index
                                // and stop count still follow.
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_OP_NONE: //TAG_ACCESS_OP_NONE
                                    break;
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_NXP_READERPROTECT: //NXPReadProtect
                                    break;

                                // An unknown type sets NGE_API_ERROR_UNSUPPORTED_ACCESS without
                                // returning, so the trailing fields are still appended;
                                // NGE_setParam sees the status and throws without sending.
                                default:

                                    retVal = NGE_API_STATUS.NGE_API_ERROR_UNSUPPORTED_ACCESS;
                                    break;
                            }

                            payload.Add(_paramValue.AccessCriteriaIdx);
                            nGEutil.writeIn16BitValue(_paramValue.AccessStopCount, payload);
                        }
                        else if ((NGEConstants.NGE_PARAM_BASE_ACCESSOP_CRITERIADATA <= paramID) && (paramID <= NGEConstants.NGE_PARAM_END_DEFAULT_ACCESSOP_CRITERIADATA))
                        {
                            // Access criteria: Enabled, then each filter that is not null. A null
                            // filter writes no bytes, so with Filter1 null the Filter2 fields
                            // follow Enabled directly.
                            AccessCriteria _paramValue = (AccessCriteria)paramValue;
                            nGEutil.writeIn16BitValue(paramID, payload);
                            payload.Add(_paramValue.Enabled);
                            int totalsize = 0;

                            if (_paramValue.Filter1 != null)
                            {
                                payload.Add(_paramValue.Filter1.Membank);
                                nGEutil.writeIn16BitValue(_paramValue.Filter1.WordPointer, payload);
                                payload.Add(_paramValue.Filter1.WordCount);
                                totalsize = 0;
                                // The estimate for Filter1 is 13 + 4 * WordCount: WordCount 3
                                // gives 25. Above 4096 the method returns
                                // NGE_API_ERROR_SET_LENGTH_TOO_LONG after the filter's header
                                // bytes are already written.
                                totalsize = totalsize + 13 + (4 * _paramValue.Filter1.WordCount);
                                if (totalsize > 4096)
                                {
                                    return NGE_API_STATUS.NGE_API_ERROR_SET_LENGTH_TOO_LONG;
                                }
                                // Mask and BitPattern are each written as WordCount 16-bit words,
                                // all mask words first, then all pattern words, then the match
                                // byte.
                                for (int i = 0; i < _paramValue.Filter1.WordCount; i++)
                                {
                                    nGEutil.writeIn16BitValue(_paramValue.Filter1.Mask[i], payload);
                                }
                                for (int i = 0; i < _paramValue.Filter1.WordCount; i++)
                                {
                                    nGEutil.writeIn16BitValue(_paramValue.Filter1.BitPattern[i], payload);
                                }
                                payload.Add(_paramValue.Filter1.Match_NonMatch);
                            }
                            // The estimate restarts at zero, so Filter2's check counts only its
                            // own 4 * WordCount, without Filter1's words or the base of 13.
                            totalsize = 0;
                            if (_paramValue.Filter2 != null)
                            {
                                payload.Add(_paramValue.Filter2.Membank);
                                nGEutil.writeIn16BitValue(_paramValue.Filter2.WordPointer, payload);
                                payload.Add(_paramValue.Filter2.WordCount);
                                totalsize = totalsize + (4 * _paramValue.Filter2.WordCount);
                                if (totalsize > 4096)
                                {
                                    return NGE_API_STATUS.NGE_API_ERROR_SET_LENGTH_TOO_LONG;
                                }
                                for (int i = 0; i < _paramValue.Filter2.WordCount; i++)
                                {
                                    nGEutil.writeIn16BitValue(_paramValue.Filter2.Mask[i], payload);
                                }
                                for (int i = 0; i < _paramValue.Filter2.WordCount; i++)
                                {
                                    nGEutil.writeIn16BitValue(_paramValue.Filter2.BitPattern[i], payload);
                                }
                                payload.Add(_paramValue.Filter2.Match_NonMatch);
                            }
                        }
                        else if ((NGEConstants.NGE_PARAM_BASE_REG_OP_FREQ <= paramID) && (paramID <= NGEConstants.NGE_PARAM_END_DEFAULT_REG_OP_FREQ))
                        {
                            // Channel entries: Enable, 32-bit FreqkHz and 16-bit MaxPwrValue, 7
                            // bytes after the ID.
                            Channel _paramValue = (Channel)paramValue;
                            nGEutil.writeIn16BitValue(paramID, payload);
                            payload.Add(_paramValue.Enable);
                            nGEutil.writeIn32BitValue(_paramValue.FreqkHz, payload);
                            nGEutil.writeIn16BitValue(_paramValue.MaxPwrValue, payload);
                        }
                        else if ((NGEConstants.NGE_PARAM_BASE_REPORT_FILTER_ID <= paramID) && (paramID <= NGEConstants.NGE_PARAM_END_DEFAULT_REPORT_FILTER_ID))
                        {
                            ReportFilterID _paramValue = (ReportFilterID)paramValue;
                            nGEutil.writeIn16BitValue(paramID, payload);
                            payload.Add(_paramValue.Enable);
                            nGEutil.writeIn16BitValue(_paramValue.StartIdx, payload);
                            nGEutil.writeIn16BitValue(_paramValue.LengthBits, payload);
                            // The mask goes out as LengthBits rounded up to whole bytes: 20 bits
                            // send 3 bytes, 24 send 3, 25 send 4. Mask must hold at least that
                            // many bytes.
                            ushort len = _paramValue.LengthBits;
                            if (len % 8 != 0)
                            {
                                len = (ushort)((len / 8) + 1);
                            }
                            else
                            {
                                len = (ushort)(len / 8);
                            }

                            for (int i = 0; i < len; i++)
                            {
                                payload.Add(_paramValue.Mask[i]);
                            }
                        }
                        else if ((Parameters.BIN_PARAM_SECONDARY_RX_BEAMS_MIN <= paramID) && (paramID < Parameters.BIN_PARAM_SECONDARY_RX_BEAMS_MAX))
                        {
                            // The range is half-open, excluding BIN_PARAM_SECONDARY_RX_BEAMS_MAX,
                            // unlike the inclusive ranges above, and the value must be a ushort
                            // array.
                            ushort[] _paramValue = (ushort[])paramValue;
                            nGEutil.writeIn16BitValue(paramID, payload);
                            // Element 0 is the count of values that follow, and the loop writes
                            // count+1 words including the count itself. For example, {2, a, b}
                            // sends 3 words. The array must hold at least _paramValue[0]+1 entries.
                            for (int i = 0; i < _paramValue[0] + 1; i++)
                            {
                                nGEutil.writeIn16BitValue(_paramValue[i], payload);
                            }
                        }
                        else if ((Parameters.BIN_PARAM_STAT_PER_ANT <= paramID) && (paramID < Parameters.BIN_PARAM_STAT_IDENTIFICATION_COUNT))
                        {
                            // Half-open range; the value is a boxed uint sent as 32 bits. The OEM8
                            // temperature sensor range below uses the same layout.
                            uint _paramValue = (uint)paramValue;
                            nGEutil.writeIn16BitValue(paramID, payload);
                            nGEutil.writeIn32BitValue(_paramValue, payload);
                        }
                        else if ((NGEConstants.NGE_PARAM_OEM8_ADC_TEMP_SENSOR_READ <= paramID) && (paramID < NGEConstants.NGE_PARAM_OEM8_ADC_TEMP_SENSOR_READ_END))
                        {
                            uint _paramValue = (uint)paramValue;
                            nGEutil.writeIn16BitValue(paramID, payload);
                            nGEutil.writeIn32BitValue(_paramValue, payload);
                        }
                        else
                        {
                            // IDs outside every named case and range get
                            // NGE_API_ERROR_UNSUPPORTED_PARAMID with nothing written.
                            retVal = NGE_API_STATUS.NGE_API_ERROR_UNSUPPORTED_PARAMID;
                        }
                    }
                    break;

            }
            // Success here means a layout was written; the early returns above report length
            // limits instead of reaching this line.
            return retVal;

        }
        /// <summary>
        /// Encodes an NVM parameter for NGE_setNVMParam. Every field is written byte by byte, high
        /// byte first, and only the listed IDs are supported; any other ID gets
        /// NGE_API_ERROR_UNSUPPORTED_PARAMID with an empty payload.
        /// </summary>
        private NGE_API_STATUS formatNVMParamToPayload(List<byte> payload, ushort paramID, object paramValue)
        {
            NGE_API_STATUS retVal = NGE_API_STATUS.NGE_API_STATUS_SUCCESS;

            switch (paramID)
            {
                case NGEConstants.NGE_PARAM_REGULATOR_REGION:
                    {
                        RegulatorRegion _paramValue = (RegulatorRegion)paramValue;

                        // regionIdx goes out as two bytes, high first: index 5 gives 0x00, 0x05
                        // after the ID bytes, which formatPayloadToNVMParam reads back from index
                        // 2.
                        payload.Add((byte)((paramID & 0xFF00) >> 8));
                        payload.Add((byte)(paramID & 0xFF));
                        payload.Add((byte)(_paramValue.regionIdx >> 8));
                        payload.Add((byte)(_paramValue.regionIdx & 0xFF));
                        break;
                    }
                case NGEConstants.NGE_PARAM_OEM_RESERVED0:
                case NGEConstants.NGE_PARAM_OEM_RESERVED1:
                case NGEConstants.NGE_PARAM_OEM_RESERVED2:
                case NGEConstants.NGE_PARAM_OEM_RESERVED3:
                case NGEConstants.NGE_PARAM_OEM_RESERVED4:
                case NGEConstants.NGE_PARAM_OEM_RESERVED5:
                    {
                        // Convert.ToUInt16 accepts any convertible number, not only a boxed
                        // ushort, but throws OverflowException outside 0 to 65535. Only the low
                        // byte is sent, so 300 goes out as 0x2C.
                        ushort _paramValue = Convert.ToUInt16(paramValue);
                        payload.Add((byte)((paramID & 0xFF00) >> 8));
                        payload.Add((byte)(paramID & 0xFF));
                        payload.Add((byte)(_paramValue & 0xFF));
                        break;
                    }
                case Parameters.BIN_PARAM_CFG_ANTCNCT_THRESH:
                case Parameters.BIN_PARAM_CFG_RX_GAIN:
                    {
                        // Two bytes, high first, from a boxed ushort; the read side widens them
                        // into Uint32Value.
                        ushort _paramValue = (ushort)paramValue;
                        payload.Add((byte)((paramID & 0xFF00) >> 8));
                        payload.Add((byte)(paramID & 0xFF));
                        payload.Add((byte)((_paramValue >> 8) & 0xFF));
                        payload.Add((byte)((_paramValue) & 0xFF));
                        break;
                    }
                case NGEConstants.NGE_PARAM_HARDWARE_VERSION:
                case Parameters.BIN_PARAM_CFG_HH_OR_FIXED_MODE:
                case Parameters.BIN_PARAM_CFG_OVER_TEMP_PROTECT:
                case Parameters.BIN_PARAM_CFG_ELEV_COMP:
                    {
                        // One byte, the low byte of a boxed ushort: 0x0102 goes out as 0x02.
                        ushort _paramValue = (ushort)paramValue;
                        payload.Add((byte)((paramID & 0xFF00) >> 8));
                        payload.Add((byte)(paramID & 0xFF));
                        payload.Add((byte)((_paramValue) & 0xFF));
                        break;
                    }
                case Parameters.BIN_PARAM_CAL_FWD_PWR_DET_LPRF_LO:
                case Parameters.BIN_PARAM_CAL_FWD_PWR_DET_LPRF_HI:
                case Parameters.BIN_PARAM_CAL_FWD_PWR_DET_HPRF_LO:
                case Parameters.BIN_PARAM_CAL_FWD_PWR_DET_HPRF_HI:
                    {
                        ushort _paramValue = (ushort)paramValue;
                        payload.Add((byte)((paramID & 0xFF00) >> 8));
                        payload.Add((byte)(paramID & 0xFF));
                        payload.Add((byte)((_paramValue >> 8) & 0xFF));
                        payload.Add((byte)((_paramValue) & 0xFF));
                        break;
                    }

                case NGEConstants.NGE_PARAM_USER_NVM:
                    {
                        // The 32-bit user value goes out in four bytes, high first: 0x12345678
                        // sends 0x12, 0x34, 0x56, 0x78.
                        uint _paramValue = (uint)paramValue;
                        payload.Add((byte)((paramID & 0xFF00) >> 8));
                        payload.Add((byte)(paramID & 0xFF));
                        payload.Add((byte)((_paramValue >> 24) & 0xFF));
                        payload.Add((byte)((_paramValue >> 16) & 0xFF));
                        payload.Add((byte)((_paramValue >> 8) & 0xFF));
                        payload.Add((byte)((_paramValue) & 0xFF));

                        break;
                    }
                default:
                    {
                        retVal = NGE_API_STATUS.NGE_API_ERROR_UNSUPPORTED_PARAMID;
                    }
                    break;
            }

            return retVal;
        }
        /// <summary>
        /// Fills the caller's object from a GET_PARAM response for NGE_getParam, reading fields in
        /// the order formatParamToPayload writes them, starting after the echoed ID. It returns
        /// NGE_API_ERROR_GET_ERROR only for a few length checks and success otherwise. A payload
        /// shorter than the layout makes an index run past the end and throw, and a mismatched
        /// object throws InvalidCastException.
        /// </summary>
        private NGE_API_STATUS formatPayloadToParam(NGE_packet_s thisPacket, ushort paramID, object paramValue)
        {
            // Index 2 skips the echoed ID; readLength is shared by the bit-length-to-byte
            // conversions below.
            int index = 2;
            ushort readLength = 0;

            switch (paramID)
            {
                // Four single bytes, major, minor, build and flag, the same fields
                // NGE_getAPIVerNum fills from constants.
                case NGEConstants.NGE_PARAM_FW_VERSION:
                    {
                        ReleaseVersion _paramValue = (ReleaseVersion)paramValue;
                        _paramValue.major = thisPacket.payload[index++];
                        _paramValue.minor = thisPacket.payload[index++];
                        _paramValue.build = thisPacket.payload[index++];
                        _paramValue.flag = thisPacket.payload[index++];
                        break;
                    }

                case NGEConstants.NGE_PARAM_PIXIE_MODEL_NUMBER:
                    {
                        string tempStr = "";
                        PixieModelInfo _paramValue = (PixieModelInfo)paramValue;
                        // Each byte from index 2 to the end of the payload array becomes one char
                        // with the same code, so 0x41, 0x42 give "AB"; a zero byte becomes a '\0'
                        // character in the string. The next three cases use the same copy.
                        for (int i = 2; i < thisPacket.payload.Length; i++)
                        {
                            tempStr += Convert.ToChar(thisPacket.payload[i]);
                        }
                        _paramValue.SerialNumber = tempStr;
                        break;
                    }
                case NGEConstants.NGE_PARAM_NUMBER_OF_ANTENNAS:
                    {
                        PixieModelInfo _paramValue = (PixieModelInfo)paramValue;
                        _paramValue.NumOfAntennas = nGEutil.readIn32BitValue(thisPacket.payload, ref index);
                        break;
                    }
                case NGEConstants.NGE_PARAM_PIXIE_MODEL_NAME:
                    {
                        string tempStr = "";
                        PixieModelInfo _paramValue = (PixieModelInfo)paramValue;
                        for (int i = 2; i < thisPacket.payload.Length; i++)
                        {
                            tempStr += Convert.ToChar(thisPacket.payload[i]);
                        }
                        _paramValue.ModelName = tempStr;
                        break;
                    }
                case NGEConstants.NGE_PARAM_PIXIE_MODEL_INFO:
                    {
                        string tempStr = "";
                        PixieModelInfo _paramValue = (PixieModelInfo)paramValue;
                        for (int i = 2; i < thisPacket.payload.Length; i++)
                        {
                            tempStr += Convert.ToChar(thisPacket.payload[i]);
                        }
                        _paramValue.ModelInfo = tempStr;
                        break;
                    }
                case NGEConstants.NGE_PARAM_PIXIE_MODEL_REVISION:
                    {
                        string tempStr = "";
                        PixieModelInfo _paramValue = (PixieModelInfo)paramValue;
                        for (int i = 2; i < thisPacket.payload.Length; i++)
                        {
                            tempStr += Convert.ToChar(thisPacket.payload[i]);
                        }
                        _paramValue.RevStr = tempStr;
                        break;
                    }
                case NGEConstants.NGE_PARAM_REPORT_FILTER_RSSI:
                    {
                        ReportFilterRssi _paramValue = (ReportFilterRssi)paramValue;
                        _paramValue.Enable = thisPacket.payload[index++];
                        _paramValue.RSSI_thresholdA = thisPacket.payload[index++];
                        _paramValue.RSSI_thresholdB = thisPacket.payload[index++];
                        break;
                    }
                case NGEConstants.NGE_PARAM_MODEL_INFO:
                    {
                        byte[] _paramValue = (byte[])paramValue;
                        // The thisPacket.length - 2 bytes after the ID are copied. The caller's
                        // array must be at least that long.
                        for (int i = 0; i < thisPacket.length - 2; i++)
                        {
                            _paramValue[i] = thisPacket.payload[index++];
                        }
                        break;
                    }
                case NGEConstants.NGE_PARAM_FIPS_SELF_TEST:
                    {
                        var _paramValue = (ValueObject)paramValue;
                        // A 64-bit result stored in Uint64Value; the object must be a ValueObject.
                        _paramValue.Uint64Value = nGEutil.readIn64BitValue(thisPacket.payload, ref index);
                        break;

                    }
                case NGEConstants.NGE_PARAM_PER_RADIO_STOP:
                    {
                        PerRadioStop _paramValue = (PerRadioStop)paramValue;
                        _paramValue.time = nGEutil.readIn32BitValue(thisPacket.payload, ref index);
                        _paramValue.olioLoops = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                        _paramValue.tagCount = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                        _paramValue.gpioBitMask = thisPacket.payload[index++];
                        _paramValue.gpio1HoldTime = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                        _paramValue.gpio2HoldTime = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                        break;
                    }
                // These seven IDs each carry a 32-bit value read into Uint32Value; TX_PWR and
                // TX_FREQUENCY are the values NGE_setParam writes from a boxed uint.
                case NGEConstants.NGE_PARAM_TX_PWR:
                case NGEConstants.NGE_PARAM_TX_FREQUENCY:
                case Parameters.BIN_PARAM_STAT_PA_TEMP_HI_COUNT:
                case Parameters.BIN_PARAM_STAT_PA_TEMP_CRIT_COUNT:
                case Parameters.BIN_PARAM_STAT_DATABASE_WARN_COUNT:
                case Parameters.BIN_PARAM_STAT_DATABASE_ERR_COUNT:
                case Parameters.BIN_PARAM_STAT_GPI_COUNT:
                    ((ValueObject)paramValue).Uint32Value = nGEutil.readIn32BitValue(thisPacket.payload, ref index);
                    break;
                case NGEConstants.NGE_PARAM_INV_RSSI_FILT_ENABLE:
                case NGEConstants.NGE_PARAM_INV_PHASE_FILT_ENABLE:
                case NGEConstants.NGE_PARAM_INV_MIC_FILT_ENABLE:
                case NGEConstants.NGE_PARAM_INV_ALGO_PARAM_SELECT:
                case NGEConstants.NGE_PARAM_SKIP_TAG_SINGULATION:
                    ((ValueObject)paramValue).ByteValue = thisPacket.payload[index++];
                    break;
                case NGEConstants.NGE_PARAM_REGULATOR_AUTORESCALAR:
                    {
                        var _paramValue = (ValueObject)paramValue;
                        _paramValue.ByteValue = thisPacket.payload[index++];
                    }
                    break;

                case NGEConstants.NGE_PARAM_RF_VERSION:
                    {
                        RFVersion _paramValue = (RFVersion)paramValue;
                        _paramValue.rfv = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                    }
                    break;
                case NGEConstants.NGE_PARAM_DIGITAL_BOARD_VERSION:
                    {
                        DigBoardV _paramValue = (DigBoardV)paramValue;
                        _paramValue.Dbv = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                    }
                    break;
                case Parameters.BIN_PARAM_FPGA_VER:
                    {
                        var _paramValue = (ValueObject)paramValue;
                        // A 16-bit field widened into Uint32Value, so 0x0203 reads as 515.
                        _paramValue.Uint32Value = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                    }
                    break;
                case NGEConstants.NGE_PARAM_REPORT_FILTER_LAST_REPORT:
                    {
                        ReportFilterLastReport _paramValue = (ReportFilterLastReport)paramValue;
                        _paramValue.Enable = thisPacket.payload[index++];
                        _paramValue.GlobalOrPerOlio = thisPacket.payload[index++];
                        _paramValue.Duration = nGEutil.readIn32BitValue(thisPacket.payload, ref index);
                    }
                    break;
                case NGEConstants.NGE_PARAM_GPIO_DIRECTION:
                    {
                        GpioDir _paramValue = (GpioDir)paramValue;
                        _paramValue.gpioDir = thisPacket.payload[index++];
                    }
                    break;
                case NGEConstants.NGE_PARAM_GPIO_READ_WRITE:
                    {
                        GpioReadWrite _paramValue = (GpioReadWrite)paramValue;
                        _paramValue.GpioRdWrt = thisPacket.payload[index++];
                    }
                    break;
                case NGEConstants.NGE_PARAM_GPIO_START:
                    {
                        var _paramValue = (GPIOStart)paramValue;
                        _paramValue.GpioBitMask = thisPacket.payload[index++];
                        _paramValue.Gpio1HoldTime = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                        _paramValue.Gpio2HoldTime = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                       }
                    break;

                case Parameters.BIN_PARAM_DB_GET_N_TAGS_DELAY:
                    {
                        var _paramValue = (ValueObject)paramValue;
                        _paramValue.ByteValue = thisPacket.payload[index++];
                    }
                    break;
                case NGEConstants.NGE_PARAM_DB_STATE:
                    {
                        var _paramValue = (DBState)paramValue;
                        _paramValue.EntriesUsed = nGEutil.readIn32BitValue(thisPacket.payload, ref index);
                        _paramValue.EntriesRemaining = nGEutil.readIn32BitValue(thisPacket.payload, ref index);
                    }
                    break;
                case NGEConstants.NGE_PARAM_REGULATOR_REGION_OVERRIDE:
                    {
                        var _paramValue = (RegOnOff)paramValue;
                        _paramValue.MsMaxOnTime = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                        _paramValue.MsMinOffTime = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                    }
                    break;

                case NGEConstants.NGE_PARAM_REGULATOR_LBT:
                    {
                        var _paramValue = (RegLBT)paramValue;
                        _paramValue.typeLBT = thisPacket.payload[index++];
                        // The 16-bit threshold is reinterpreted as signed: 0xFFBA reads as -70,
                        // reversing the ushort cast used when writing.
                        _paramValue.thrshldLBT = (short)nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                        _paramValue.filterBWIdx = thisPacket.payload[index++];
                        _paramValue.measurementTime_ms = thisPacket.payload[index++];
                    }
                    break;
                case NGEConstants.NGE_PARAM_REGULATOR_HOPLOGIC:
                    {
                        var _paramValue = (HopLogic)paramValue;
                        _paramValue.Hoplogic = thisPacket.payload[index++];
                    }
                    break;
                case NGEConstants.NGE_PARAM_CW_OFF_ON_AUTORESCALAR:
                    {
                        var _paramValue = (ValueObject)paramValue;
                        _paramValue.ByteValue = thisPacket.payload[index++];
                    }
                    break;
                case NGEConstants.NGE_PARAM_CW_SIGNAL_ON_OFF:
                    {
                        var _paramValue = (ValueObject)paramValue;
                        _paramValue.ByteValue = thisPacket.payload[index++];
                    }
                    break;

                case NGEConstants.NGE_PARAM_SPEC_ANALYZER:
                    {
                        var _paramValue = (SpecAN)paramValue;
                        _paramValue.num_RSSI_samp = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                        _paramValue.num_meas_iter = thisPacket.payload[index++];
                        _paramValue.filterBWIdx = thisPacket.payload[index++];
                    }
                    break;
                case NGEConstants.NGE_PARAM_DYNAMIC_POWER_OPTIMIZATION:
                    {
                        var _paramValue = (DynamicPwrOPT)paramValue;
                        _paramValue.enable = thisPacket.payload[index++];
                        _paramValue.session = thisPacket.payload[index++];
                        _paramValue.txPwr = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                    }
                    break;

                case Parameters.BIN_PARAM_BLOCK_SIZE:
                    {
                        var _paramValue = (ValueObject)paramValue;
                        _paramValue.ByteValue = thisPacket.payload[index++];
                    }
                    break;
                case NGEConstants.NGE_PARAM_DETECT_THRESH:
                    {
                        var _paramValue = (DetectThresh)paramValue;
                        _paramValue.noAutoChange = thisPacket.payload[index++];
                        _paramValue.scaleFactor = thisPacket.payload[index++];
                        _paramValue.scaleRShift = thisPacket.payload[index++];
                    }
                    break;
                case NGEConstants.NGE_PARAM_OEM1_JIT_THRSLD:
                    {
                        var _paramValue = (ValueObject)paramValue;
                        _paramValue.Uint32Value = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                    }
                    break;
                case NGEConstants.NGE_PARAM_OEM1_DWELL_THRSLD:
                    {
                        var _paramValue = (ValueObject)paramValue;
                        _paramValue.Uint32Value = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                    }
                    break;

                case NGEConstants.NGE_PARAM_OEM1_STOP_CNT_THRSLD:
                    {
                        var _paramValue = (ValueObject)paramValue;
                        _paramValue.ByteValue = thisPacket.payload[index++];
                    }
                    break;
                case NGEConstants.NGE_PARAM_OEM1_JIT_CONSEC_HIT_CNT:
                    {
                        var _paramValue = (ValueObject)paramValue;
                        _paramValue.ByteValue = thisPacket.payload[index++];
                    }
                    break;
                case NGEConstants.NGE_PARAM_OEM1_DWELL_CONSEC_HIT_CNT:
                    {
                        var _paramValue = (ValueObject)paramValue;
                        _paramValue.Uint32Value = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                        break;
                    }
                case NGEConstants.NGE_PARAM_OEM1_DUTY_CYCLE_PERCENTAGE:
                    {
                        DutyCycle _paramValue = (DutyCycle)paramValue;
                        _paramValue.Percentage = thisPacket.payload[index++];
                    }
                    break;
                // Temperature and the three PLL diode values share one layout, a signed 16-bit
                // Measurement: 0xFFF6 reads as -10 and 0x00F5 as 245. NGE_GetTemperature goes
                // through this case.
                case NGEConstants.NGE_PARAM_TEMPERATURE:
                case NGEConstants.NGE_PARAM_NXP_PLL_DIODE_MAX:
                case NGEConstants.NGE_PARAM_NXP_PLL_DIODE_MIN:
                case NGEConstants.NGE_PARAM_NXP_PLL_DIODE_MWR:
                    {
                        Sensor _paramValue = ((Sensor)paramValue);
                        _paramValue.Measurement = (short)nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                    }
                    break;
                case NGEConstants.NGE_PARAM_NXP_XCVR_MEAS:
                    {
                        // Two signed 16-bit readings, roll then pitch.
                        SensorAcc _paramValue = ((SensorAcc)paramValue);
                        _paramValue.roll_measurement = (short)nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                        _paramValue.pitch_measurement = (short)nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                        break;
                    }
                case NGEConstants.NGE_PARAM_MUX_TEST:
                    {
                        MuxTest _paramValue = ((MuxTest)paramValue);
                        _paramValue.passfail = thisPacket.payload[index++];
                    }
                    break;
                case NGEConstants.NGE_PARAM_ECHO_TEST:
                    {
                        EchoTestData _paramValue = ((EchoTestData)paramValue);
                        // Passfail is the byte turned into a char with the same code, followed by
                        // three signed 16-bit power readings.
                        _paramValue.Passfail = Convert.ToChar(thisPacket.payload[index++]);
                        _paramValue.EcholessRevPwrTenths = (short)nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                        _paramValue.MinEchoRevPwrTenths = (short)nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                        _paramValue.MaxEchoRevPwrTenths = (short)nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                    }
                    break;
                case NGEConstants.NGE_PARAM_INTERFR_TEST:
                    {
                        IntrfrTest _paramValue = ((IntrfrTest)paramValue);
                        _paramValue.present = Convert.ToChar(thisPacket.payload[index++]);
                    }
                    break;
                default:
                    {
                        // The default branch tests ID ranges in order, mostly the ranges the
                        // writer uses; Olio entries are read field by field in the written order,
                        // 25 bytes after the ID.
                        if ((NGEConstants.NGE_PARAM_DEFAULT_OLIO_BASE <= paramID) && (paramID <= NGEConstants.NGE_PARAM_DEFAULT_OLIO_END))
                        {
                            Olio _paramValue = (Olio)paramValue;
                            _paramValue.enabled = thisPacket.payload[index++];
                            _paramValue.virtTxAnt = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                            _paramValue.virtRxAnt = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                            _paramValue.stopCondType = thisPacket.payload[index++];
                            _paramValue.stopCondValue = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                            _paramValue.txPwr = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                            _paramValue.selectOpsBitMask = nGEutil.readIn32BitValue(thisPacket.payload, ref index);
                            _paramValue.invParamIdx = thisPacket.payload[index++];
                            _paramValue.accessOpsBitMask = nGEutil.readIn64BitValue(thisPacket.payload, ref index);
                            _paramValue.LPIdx = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                        }
                        else if ((NGEConstants.NGE_PARAM_DEFAULT_INV_BASE <= paramID) && (paramID <= NGEConstants.NGE_PARAM_DEFAULT_INV_END))
                        {
                            InventoryOperation _paramValue = (InventoryOperation)paramValue;
                            _paramValue.enable = thisPacket.payload[index++];
                            _paramValue.protocol = thisPacket.payload[index++];

                            // The protocol byte just read decides what follows, as on the write
                            // side; other protocols read nothing more.
                            if (_paramValue.protocol == NGEConstants.NGE_PARAM_PROTOCOL_ISO18K)
                            {
                                _paramValue.configInfo.sel = thisPacket.payload[index++];
                                _paramValue.configInfo.session = thisPacket.payload[index++];
                                _paramValue.configInfo.target = thisPacket.payload[index++];
                                _paramValue.configInfo.initQ = thisPacket.payload[index++];
                            }
                            else if (_paramValue.protocol == NGEConstants.NGE_PARAM_PROTOCOL_BLOCK_WRITE)
                            {
                                _paramValue.accessOpBlockWrite.membank = thisPacket.payload[index++];
                                _paramValue.accessOpBlockWrite.wordPointer = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                                _paramValue.accessOpBlockWrite.wordCount = thisPacket.payload[index++];
                                // wordCount comes from the packet and data is written by index, so
                                // the caller's array must already have room for that many words.
                                for (int i = 0; i < _paramValue.accessOpBlockWrite.wordCount; i++)
                                {
                                    _paramValue.accessOpBlockWrite.data[i] = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                                }
                            }
                        }
                        else if ((NGEConstants.NGE_PARAM_DEFAULT_PKT_TYPE_BASE <= paramID) && (paramID <= NGEConstants.NGE_PARAM_DEFAULT_PKT_TYPE_END))
                        {
                            PacketTypeBitMasks _paramValue = (PacketTypeBitMasks)paramValue;
                            _paramValue.bitmask = nGEutil.readIn32BitValue(thisPacket.payload, ref index);
                        }
                        else if ((NGEConstants.NGE_PARAM_BASE_LINK_SELECT_DATA <= paramID) && (paramID <= NGEConstants.NGE_PARAM_END_DEFAULT_LINK_SELECT_DATA))
                        {
                            // The variant is chosen by peeking at the byte at index without
                            // advancing; that byte is then read again as Enable. A value matching
                            // none of the four constants parses nothing further, and the method
                            // still returns success.
                            if (thisPacket.payload[index] == NGEConstants.NGE_API_LINK_SELECTION_DEFAULT_ISO18K) // const configs link group select
                            {
                                SelectOPs _paramValue = (SelectOPs)paramValue;
                                _paramValue.Enable = thisPacket.payload[index++];
                                _paramValue.Target = thisPacket.payload[index++];
                                _paramValue.Action = thisPacket.payload[index++];
                                _paramValue.Membank = thisPacket.payload[index++];
                                _paramValue.Pointer = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                                _paramValue.Length = thisPacket.payload[index++];
                                readLength = _paramValue.Length;
                                if (readLength % 8 != 0)
                                {
                                    readLength = (ushort)((readLength / 8) + 1);
                                }
                                else
                                {
                                    readLength = (ushort)(readLength / 8);
                                }

                                // Mask bytes are added with Add, Length bits rounded up to whole
                                // bytes as on the write side: Length 12 reads 2 bytes.
                                for (int i = 0; i < readLength; i++)
                                {
                                    _paramValue.Mask.Add(thisPacket.payload[index++]);
                                }
                                _paramValue.Truncate = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                            }
                            else if (thisPacket.payload[index] == NGEConstants.NGE_API_LINK_SELECTION_DYNAMIC_NXP_CHALLENGE)
                            {
                                SelectChallenges _paramValue = (SelectChallenges)paramValue;
                                _paramValue.Enable = thisPacket.payload[index++];
                                _paramValue.IncRespLen = thisPacket.payload[index++];
                                _paramValue.Immediate = thisPacket.payload[index++];
                                _paramValue.CSI = thisPacket.payload[index++];
                                _paramValue.Length = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                                readLength = _paramValue.Length;
                                if (readLength % 8 != 0)
                                {
                                    readLength = (ushort)((readLength / 8) + 1);
                                }
                                else
                                {
                                    readLength = (ushort)(readLength / 8);
                                }

                                for (int i = 0; i < readLength; i++)
                                {
                                    // Message is filled by index rather than added to, so the
                                    // caller's object must already have room for the rounded-up
                                    // byte count.
                                    _paramValue.Message[i] = thisPacket.payload[index++];
                                }
                            }
                            else if (thisPacket.payload[index] == NGEConstants.NGE_SELECT_CLASS10_NXP_BRANDID)
                            {
                                SelectNxpBrandIds _paramValue = (SelectNxpBrandIds)paramValue;
                                _paramValue.Enable = thisPacket.payload[index++];
                                _paramValue.BrandID = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                            }
                            else if (thisPacket.payload[index] == NGEConstants.NGE_SELECT_CLASS10_NO_BRAND_DATA_SELECT_ENABLE)
                            {
                                // With brand data disabled only the Enable byte is present, and
                                // the object is treated as a SelectOPs.
                                SelectOPs _paramValue = (SelectOPs)paramValue;
                                _paramValue.Enable = thisPacket.payload[index++];
                            }
                        }

                        else if ((NGEConstants.NGE_PARAM_BASE_ACCESSOP_CONFIGDATA <= paramID) && (paramID <= NGEConstants.NGE_PARAM_END_DEFAULT_ACCESSOP_CONFIGDATA))
                        {
                            AccessOperations _paramValue = (AccessOperations)paramValue;
                            _paramValue.Enabled = thisPacket.payload[index++];
                            _paramValue.AccessOpType = thisPacket.payload[index++];

                            // A type with no case here reads no type-specific fields, and the
                            // criteria index and stop count are then read from where those fields
                            // would have begun.
                            switch (_paramValue.AccessOpType)
                            {
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_READ: //Read
                                    {
                                        _paramValue.ReadStruct.membank = thisPacket.payload[index++];
                                        _paramValue.ReadStruct.wordPointer = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                                        _paramValue.ReadStruct.wordCount = thisPacket.payload[index++];
                                        _paramValue.ReadStruct.wordCountExpected = thisPacket.payload[index++];
                                        break;
                                    }
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_WRITE: //Write
                                    {
                                        _paramValue.writeStruct.membank = thisPacket.payload[index++];
                                        _paramValue.writeStruct.wordPointer = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                                        _paramValue.writeStruct.data = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                                        break;
                                    }
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_KILL: //Kill
                                    {
                                        _paramValue.killStruct.password = nGEutil.readIn32BitValue(thisPacket.payload, ref index);
                                        _paramValue.killStruct.recom = thisPacket.payload[index++];
                                        break;
                                    }
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_LOCK: //Lock
                                    {
                                        _paramValue.lockStruct.maskAction = nGEutil.readIn32BitValue(thisPacket.payload, ref index);
                                        break;
                                    }
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_OPEN: //Access
                                    {
                                        _paramValue.accessStruct.password = nGEutil.readIn32BitValue(thisPacket.payload, ref index);
                                        break;
                                    }
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_BLOCKWRITE: //BLOCKWRITE
                                    {
                                        _paramValue.blockWriteStruct.membank = thisPacket.payload[index++];
                                        _paramValue.blockWriteStruct.wordPointer = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                                        _paramValue.blockWriteStruct.wordCount = thisPacket.payload[index++];
                                        for (int i = 0; i < _paramValue.blockWriteStruct.wordCount; i++)
                                        {
                                            // Words are added to data with Add, whereas the
                                            // perma-lock mask below is written by index and needs
                                            // room in advance.
                                            _paramValue.blockWriteStruct.data.Add(nGEutil.readIn16BitValue(thisPacket.payload, ref index));
                                        }
                                        break;
                                    }
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_MULTIWORDWRITE: //MULTIWORD Write
                                    {
                                        _paramValue.multiWordWriteStruct.membank = thisPacket.payload[index++];
                                        _paramValue.multiWordWriteStruct.wordPointer = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                                        _paramValue.multiWordWriteStruct.wordCount = thisPacket.payload[index++];
                                        for (int i = 0; i < _paramValue.multiWordWriteStruct.wordCount; i++)
                                        {
                                            _paramValue.multiWordWriteStruct.data.Add(nGEutil.readIn16BitValue(thisPacket.payload, ref index));
                                        }
                                        break;
                                    }
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_BLOCKERASE: //Block Erase
                                    {
                                        _paramValue.blockEraseStruct.membank = thisPacket.payload[index++];
                                        _paramValue.blockEraseStruct.wordPointer = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                                        _paramValue.blockEraseStruct.wordCount = thisPacket.payload[index++];
                                        break;
                                    }
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_BLOCKPERMALOCK: //Block Perma-Lock
                                    {
                                        _paramValue.blockPermaLockStruct.readLock = thisPacket.payload[index++];
                                        _paramValue.blockPermaLockStruct.membank = thisPacket.payload[index++];
                                        _paramValue.blockPermaLockStruct.blockPointer = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                                        _paramValue.blockPermaLockStruct.blockRange = thisPacket.payload[index++];
                                        for (int i = 0; i < _paramValue.blockPermaLockStruct.blockRange; i++)
                                        {
                                            _paramValue.blockPermaLockStruct.mask[i] = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                                        }
                                        break;
                                    }
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_AUTHENTICATE: //Authenticate 
                                    {
                                        _paramValue.authenticateStruct.senResp = thisPacket.payload[index++];
                                        _paramValue.authenticateStruct.incRespLen = thisPacket.payload[index++];
                                        _paramValue.authenticateStruct.respLength = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                                        _paramValue.authenticateStruct.CSI = thisPacket.payload[index++];
                                        _paramValue.authenticateStruct.length = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                                        // Above 0xFFF the method stops with
                                        // NGE_API_ERROR_GET_ERROR after the earlier fields are
                                        // already stored in the object.
                                        if (_paramValue.authenticateStruct.length > 0xFFF)
                                        {
                                            return NGE_API_STATUS.NGE_API_ERROR_GET_ERROR;
                                        }

                                        // Reads length / 32 full words plus one for any remainder,
                                        // as the writer sends them: length 80 reads 3 words into
                                        // message by index.
                                        for (int i = 0; i < (_paramValue.authenticateStruct.length / 32); i++)
                                        {
                                            _paramValue.authenticateStruct.message[i] = nGEutil.readIn32BitValue(thisPacket.payload, ref index);
                                        }
                                        if ((_paramValue.authenticateStruct.length % 32) > 0)
                                        {
                                            _paramValue.authenticateStruct.message[_paramValue.authenticateStruct.length / 32] = nGEutil.readIn32BitValue(thisPacket.payload, ref index);
                                        }
                                        break;
                                    }
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_READBUFFER: //Read Buffer 
                                    {
                                        _paramValue.readBufferStruct.wordPtr = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                                        _paramValue.readBufferStruct.bitCount = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                                        break;
                                    }
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_UNTRACEABLE: //Untraceable 
                                    {
                                        _paramValue.untraceableStruct.u = thisPacket.payload[index++];
                                        _paramValue.untraceableStruct.EPC = thisPacket.payload[index++];
                                        _paramValue.untraceableStruct.TID = thisPacket.payload[index++];
                                        _paramValue.untraceableStruct.user = thisPacket.payload[index++];
                                        _paramValue.untraceableStruct.range = thisPacket.payload[index++];
                                        break;
                                    }
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_CRYPTO10: //Crypto10 
                                    {
                                        _paramValue.crypto10Struct.keyID = thisPacket.payload[index++];
                                        _paramValue.crypto10Struct.iChallenge[0] = nGEutil.readIn32BitValue(thisPacket.payload, ref index);
                                        _paramValue.crypto10Struct.iChallenge[1] = nGEutil.readIn32BitValue(thisPacket.payload, ref index);
                                        _paramValue.crypto10Struct.iChallenge[2] = nGEutil.readIn32BitValue(thisPacket.payload, ref index);
                                        _paramValue.crypto10Struct.customData = thisPacket.payload[index++];
                                        _paramValue.crypto10Struct.profile = thisPacket.payload[index++];
                                        _paramValue.crypto10Struct.offset = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                                        _paramValue.crypto10Struct.blockCount = thisPacket.payload[index++];
                                        _paramValue.crypto10Struct.protMode = thisPacket.payload[index++];
                                        break;
                                    }
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_NXP_SET_CONFIG: //NXPSetConfig
                                    {
                                        _paramValue.NXPChangeConfigStruct.configBits = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                                    }
                                    break;
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_NXP_READPROTECT: //NXPReadProtect
                                    {
                                        _paramValue.NXPResetReadProtectStruct.password = nGEutil.readIn32BitValue(thisPacket.payload, ref index);
                                    }
                                    break;

                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_NXP_CHANGEEAS: //NXP Change EAS
                                    {
                                        _paramValue.NXPChangeEASStruct.setReset = thisPacket.payload[index++];
                                    }
                                    break;
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_IMPINJ_QT: //Impinj QT
                                    {
                                        _paramValue.ImpinjQTStruct.readWrite = thisPacket.payload[index++];
                                        _paramValue.ImpinjQTStruct.persistence = thisPacket.payload[index++];
                                        _paramValue.ImpinjQTStruct.qtControl = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                                    }
                                    break;

                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_OP_NONE: //TAG_ACCESS_OP_NONE
                                    break;
                                case (byte)ACCESS_TAG_CMD.TAG_ACCESS_NXP_READERPROTECT:
                                    break;
                            }

                            // Read after whatever the type case consumed, so each case must read
                            // exactly the bytes sent for its type for these two fields to line up.
                            _paramValue.AccessCriteriaIdx = thisPacket.payload[index++];
                            _paramValue.AccessStopCount = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                        }

                        else if ((NGEConstants.NGE_PARAM_BASE_ACCESSOP_CRITERIADATA <= paramID) && (paramID <= NGEConstants.NGE_PARAM_END_DEFAULT_ACCESSOP_CRITERIADATA))
                        {
                            AccessCriteria _paramValue = (AccessCriteria)paramValue;
                            _paramValue.Enabled = thisPacket.payload[index++];
                            // Both filters are always created and read, although the writer leaves
                            // out a null filter; each new CriteriaFilter replaces whatever filter
                            // the caller's object held.
                            _paramValue.Filter1 = new CriteriaFilter();
                            _paramValue.Filter1.Membank = thisPacket.payload[index++];
                            _paramValue.Filter1.WordPointer = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                            _paramValue.Filter1.WordCount = thisPacket.payload[index++];
                            // The estimate starts at 11 + 4 * WordCount for Filter1 and then adds
                            // 4 * WordCount for Filter2: word counts 2 and 3 give 19, then 31.
                            // Above 4096 the method returns NGE_API_ERROR_GET_ERROR with the
                            // object partly filled.
                            int totalsize = 11 + (4 * _paramValue.Filter1.WordCount);
                            if (totalsize > 4096)
                            {
                                return NGE_API_STATUS.NGE_API_ERROR_GET_ERROR;
                            }
                            for (int i = 0; i < _paramValue.Filter1.WordCount; i++)
                            {
                                _paramValue.Filter1.Mask.Add(nGEutil.readIn16BitValue(thisPacket.payload, ref index));
                            }
                            for (int i = 0; i < _paramValue.Filter1.WordCount; i++)
                            {
                                _paramValue.Filter1.BitPattern.Add(nGEutil.readIn16BitValue(thisPacket.payload, ref index));
                            }
                            _paramValue.Filter1.Match_NonMatch = thisPacket.payload[index++];
                            _paramValue.Filter2 = new CriteriaFilter();
                            _paramValue.Filter2.Membank = thisPacket.payload[index++];
                            _paramValue.Filter2.WordPointer = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                            _paramValue.Filter2.WordCount = thisPacket.payload[index++];
                            totalsize = totalsize + (4 * _paramValue.Filter2.WordCount);
                            if (totalsize > 4096)
                            {
                                return NGE_API_STATUS.NGE_API_ERROR_GET_ERROR;
                            }
                            for (int i = 0; i < _paramValue.Filter2.WordCount; i++)
                            {
                                _paramValue.Filter2.Mask.Add(nGEutil.readIn16BitValue(thisPacket.payload, ref index));
                            }
                            for (int i = 0; i < _paramValue.Filter2.WordCount; i++)
                            {
                                _paramValue.Filter2.BitPattern.Add(nGEutil.readIn16BitValue(thisPacket.payload, ref index));
                            }
                            _paramValue.Filter2.Match_NonMatch = thisPacket.payload[index++];
                        }

                        else if ((NGEConstants.NGE_PARAM_BASE_REG_OP_FREQ <= paramID) && (paramID <= NGEConstants.NGE_PARAM_END_DEFAULT_REG_OP_FREQ))
                        {
                            Channel _paramValue = (Channel)paramValue;
                            _paramValue.Enable = thisPacket.payload[index++];
                            _paramValue.FreqkHz = nGEutil.readIn32BitValue(thisPacket.payload, ref index);
                            _paramValue.MaxPwrValue = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                        }
                        else if ((NGEConstants.NGE_PARAM_BASE_REPORT_FILTER_ID <= paramID) && (paramID <= NGEConstants.NGE_PARAM_END_DEFAULT_REPORT_FILTER_ID))
                        {
                            ReportFilterID _paramValue = (ReportFilterID)paramValue;
                            _paramValue.Enable = thisPacket.payload[index++];
                            _paramValue.StartIdx = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                            _paramValue.LengthBits = nGEutil.readIn16BitValue(thisPacket.payload, ref index);
                            readLength = _paramValue.LengthBits;
                            if (readLength % 8 != 0)
                            {
                                readLength = (ushort)((readLength / 8) + 1);
                            }
                            else
                            {
                                readLength = (ushort)(readLength / 8);
                            }

                            for (int i = 0; i < readLength; i++)
                            {
                                _paramValue.Mask.Add(thisPacket.payload[index++]);
                            }
                        }
                        else if ((NGEConstants.NGE_PARAM_BASE_NXP_EASALARM_CONFIG <= paramID) && (paramID <= NGEConstants.NGE_PARAM_END_DEFAULT_NXP_EASALARM_CONFIG))
                        {
                            // IDs in this range fill only EntriesUsed of a DBState; the break
                            // leaves the switch directly, ending the same way as falling out of
                            // the if chain.
                            var _paramValue = (DBState)paramValue;
                            _paramValue.EntriesUsed = nGEutil.readIn32BitValue(thisPacket.payload, ref index);
                            break;
                        }
                        else if (paramID == NGEConstants.NGE_PARAM_DB_UPDATE_STATUS)
                        {
                            var _paramValue = (ValueObject)paramValue;
                            _paramValue.Uint32Value = nGEutil.readIn32BitValue(thisPacket.payload, ref index);
                        }
                        else if ((Parameters.BIN_PARAM_SECONDARY_RX_BEAMS_MIN <= paramID) && (paramID < Parameters.BIN_PARAM_SECONDARY_RX_BEAMS_MAX))
                        {
                            // The list is added to, and element 0 is read back as the count, so
                            // the caller must pass an empty list; with entries already present,
                            // _paramValue[0] would be an earlier entry instead of the count just
                            // read.
                            List<ushort> _paramValue = (List<ushort>)paramValue;
                            _paramValue.Add(nGEutil.readIn16BitValue(thisPacket.payload, ref index));
                            // A count above 161 returns NGE_API_ERROR_GET_ERROR with only the
                            // count in the list.
                            if (_paramValue[0] > 161)
                            {
                                return NGE_API_STATUS.NGE_API_ERROR_GET_ERROR;
                            }
                            // For count 2 the list ends as {2, a, b}, the same shape the writer
                            // sends from a ushort array.
                            for (int i = 1; i < _paramValue[0] + 1; i++)
                            {
                                _paramValue.Add(nGEutil.readIn16BitValue(thisPacket.payload, ref index));
                            }
                        }
                        else if ((Parameters.BIN_PARAM_AAR_ECHO_INFO_MIN <= paramID) && (paramID < Parameters.BIN_PARAM_AAR_ECHO_INFO_MAX))
                        {
                            AAREchoResults _paramValue = (AAREchoResults)paramValue;
                            // Exactly 14 records are read whatever the payload length, each a port
                            // byte, three signed 16-bit powers and a level byte, 8 bytes per
                            // record; with the 32-bit freq after them that is 116 bytes after the
                            // ID.
                            for (byte i = 0; i < 14; i++)
                            {
                                byte antenna;

                                antenna = thisPacket.payload[index++];
                                _paramValue.port.Add(antenna);
                                _paramValue.Ptx.Add(
                                    (short)nGEutil.readIn16BitValue(thisPacket.payload, ref index));
                                _paramValue.PrxBeforeEcho.Add(
                                    (short)nGEutil.readIn16BitValue(thisPacket.payload, ref index));
                                _paramValue.PrxAfterEcho.Add(
                                    (short)nGEutil.readIn16BitValue(thisPacket.payload, ref index));
                                _paramValue.performanceLevel.Add(thisPacket.payload[index++]);
                            }
                            _paramValue.freq = nGEutil.readIn32BitValue(thisPacket.payload, ref index);
                        }
                        else if ((NGEConstants.NGE_PARAM_OEM8_ADC_TEMP_SENSOR_READ <= paramID) && (paramID < NGEConstants.NGE_PARAM_OEM8_ADC_TEMP_SENSOR_READ_END))
                        {
                            ValueObject _paramValue = (ValueObject)paramValue;
                            _paramValue.Uint32Value = nGEutil.readIn32BitValue(thisPacket.payload, ref index);
                            break;
                        }
                        else
                        {
                            // Fallback for IDs with no specific layout: the thisPacket.length - 2
                            // raw bytes after the ID are copied into a caller-supplied byte
                            // array.
                            byte[] _paramValue = (byte[])paramValue;
                            for (int i = 0; i < thisPacket.length - 2; i++)
                            {
                                _paramValue[i] = thisPacket.payload[i + 2];
                            }
                        }
                    }
                    break;
            }

            // Reached by every path without an early return, including IDs whose layout parses
            // nothing.
            return NGE_API_STATUS.NGE_API_STATUS_SUCCESS;

        }

        #endregion
        #region Private  data
        /// <summary>
        /// Static, so every instance writes through the same logger and shares its IsLoggingEnabled
        /// switch; it is obtained with typeof(NGEApi), not this class.
        /// </summary>
        private static readonly ILogger _logger = LogManager.GetLogger(typeof(NGEApi));
        #endregion
        #region Constants
        /// <summary>
        /// Copied into ReleaseVersion by NGE_getAPIVerNum without contacting the module.
        /// </summary>
        private const int VERSION_MAJOR = 2;
        private const int VERSION_MINOR = 2;
        private const int VERSION_BUILD = 8;
        private const int VERSION_FLAG = 12;
        #endregion
    }
}
