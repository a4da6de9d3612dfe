/*
 * Reads raw bytes from an IPort connection and parses frames of the form 0xAA, 0xAB, a big-endian
 * 16-bit type, a big-endian 16-bit payload length, the payload, then a big-endian 16-bit CRC.
 * QueueReturnPackets is the long-running loop, meant for its own thread, that carries partial
 * frames over between reads and sorts each frame that passes its CRC check into SyncPacketQ or
 * ASyncPacketQ for other threads to drain. ReturnSyncPackets parses a single read into a list
 * instead. ReturnRSMPackets gathers a message that starts with 0x02 and carries its length in its
 * second byte.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Collections.Concurrent;

namespace Zebra.NGE.API
{
    internal class FormatPacketWorker
    {
        private static readonly ILogger _logger = LogManager.GetLogger(typeof(NGEApi));
        private IBinaryPacketLogger _Binarylogger = new BinaryPacketLogger();
     
        private IPort Connection;
        /// <summary>
        /// Written by the QueueReturnPackets thread and drained by other threads, which is why both
        /// queues are ConcurrentQueue.
        /// </summary>
        internal ConcurrentQueue<NGE_packet_s> SyncPacketQ = new ConcurrentQueue<NGE_packet_s>();
        internal ConcurrentQueue<NGE_packet_s> ASyncPacketQ = new ConcurrentQueue<NGE_packet_s>();
        private NGEUtil nGEutil = new NGEUtil();

        public FormatPacketWorker(IPort Connection)
        {
            this.Connection = Connection;
        }
        /// <summary>
        /// Volatile so the worker thread sees a RequestStop made on another thread at its next loop
        /// check.
        /// </summary>
        volatile bool _shouldStop;

        /// <summary>
        /// Parses one Connection.Read result with no carry-over, so a frame cut off at the end of
        /// the buffer is dropped. Returns null for an empty read and an empty list when no frame
        /// passes its CRC; frames that fail the CRC are logged and left out rather than returned
        /// with their error set.
        /// </summary>
        internal List<NGE_packet_s> ReturnSyncPackets()
        {
            List<NGE_packet_s> syncPackets = new List<NGE_packet_s>();

            Byte[] inputBuffer = Connection.Read();
            Thread.Sleep(5);
            if (inputBuffer == null || inputBuffer.Length == 0)
            {
                return null;
            }
            int ctr = 0;
            while (ctr < inputBuffer.Length)
            {
                Thread.Sleep(5);
                NGE_packet_s retPkt = new NGE_packet_s();
                List<byte> packetBytes = new List<byte>();
                // packetBytes collects the raw bytes of the current frame only so the whole frame
                // can be logged once its CRC bytes are known.
                packetBytes.Add(inputBuffer[ctr]);
                // ctr moves past this byte whether or not it is 0xAA, so stray bytes are logged
                // and skipped one at a time until a start byte lines up.
                if (inputBuffer[ctr++] == 0xAA)
                {
                    // With ctr just past 0xAA, the second start byte and four header bytes need
                    // ctr + 5 bytes in the buffer; fewer ends parsing.
                    if (inputBuffer.Length < ctr + 5)
                    {
                        break;
                    }
                    packetBytes.Add(inputBuffer[ctr]);
                    if (inputBuffer[ctr++] == 0xAB)
                    {
                        packetBytes.Add(inputBuffer[ctr]); packetBytes.Add(inputBuffer[ctr + 1]);
                        // The two ctr++ in one expression run left to right, so the high byte is
                        // read first: bytes 0x08 0x01 give type 0x0801.
                        retPkt.type = (ushort)((inputBuffer[ctr++] << 8) | inputBuffer[ctr++]);
                        packetBytes.Add(inputBuffer[ctr]); packetBytes.Add(inputBuffer[ctr + 1]);
                        retPkt.length = (ushort)((inputBuffer[ctr++] << 8) | inputBuffer[ctr++]);
                        // An oversized length continues with ctr at the first payload byte, so
                        // scanning for a new 0xAA resumes from there.
                        if (retPkt.length > SerialPort.BIN_MAX_PACKET_LENGTH)
                        {
                            retPkt.error = (ushort)NGE_API_STATUS.NGE_API_PACKET_LENGTH_TOO_LONG;
                            _Binarylogger.LogBinaryPacket("ERROR: NGE_API_PACKET_LENGTH_TOO_LONG");
                            _logger.Error("NGE_API_PACKET_LENGTH_TOO_LONG :" + NGE_API_STATUS.NGE_API_PACKET_LENGTH_TOO_LONG.ToString());
                            continue;
                        }
                        // Payload plus two CRC bytes must fit: with ctr 6 and length 3 the buffer
                        // needs at least 11 bytes, otherwise the frame is abandoned.
                        if (inputBuffer.Length < ctr + retPkt.length + 2)
                        {
                            break;
                        }
                        retPkt.payload = new byte[retPkt.length];
                        int j = 0;
                        for (; j < retPkt.length; j++)
                        {
                            packetBytes.Add(inputBuffer[j + ctr]);
                            retPkt.payload[j] = inputBuffer[j + ctr];
                        }

                        ctr = ctr + j;
                        if (ctr > inputBuffer.Length)
                        {
                            break;
                        }
                        ushort crc = nGEutil.computeCRC(retPkt);
                        _Binarylogger.LogForRXRawStart();
                        packetBytes.Add(inputBuffer[ctr]); packetBytes.Add(inputBuffer[ctr + 1]);
                        _Binarylogger.LogBinaryPacket(packetBytes.ToArray());
                        // Both ctr++ run whatever the result, leaving ctr at the byte after this
                        // frame's CRC.
                        if (crc != ((inputBuffer[ctr++] << 8) | inputBuffer[ctr++]))
                        {
                            _Binarylogger.LogBinaryPacket("ERROR: NGE_API_ERROR_CRC_ERROR");
                            retPkt.error = (ushort)NGE_API_STATUS.NGE_API_ERROR_CRC_ERROR;
                            _logger.Error("NGE_API_ERROR_CRC_ERROR :" + NGE_API_STATUS.NGE_API_ERROR_CRC_ERROR.ToString());
                        }
                        else
                        {
                            _Binarylogger.LogBinaryPacket($"CRC Check Success");
                            syncPackets.Add(retPkt);
                        }
                    }
                    else
                    {
                        _Binarylogger.LogBinaryPacket("ERROR: BIN_API_2ST_SOF_BYTE");
                    }
                }
                else
                {
                    _Binarylogger.LogBinaryPacket("ERROR: BIN_API_1ST_SOF_BYTE not r");
                }
            }
            return syncPackets;
        }

        /// <summary>
        /// Truncated to whole milliseconds and compared strictly, so exactly timeOut ms still
        /// counts as not expired.
        /// </summary>
        private bool IsTimerExpired(DateTime startTime, int timeOut)
        {
            if ((int)(DateTime.Now - startTime).TotalMilliseconds > timeOut)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the raw bytes of one 0x02-started message with no checksum check. The list may
        /// be empty or short when reads time out, and may run past the expected length when the
        /// last read brings extra bytes.
        /// </summary>
        internal List<byte> ReturnRSMPackets()
        {
            List<byte> inputBuffer = new List<byte>();

            bool packetStarted = false;
            DateTime startTime = DateTime.Now;
            // Phase one, for up to 2500 ms: bytes before the first 0x02 in a read are discarded,
            // and from that byte on every byte of that read is kept, including any later 0x02.
            while (!IsTimerExpired(startTime, 2500))
            {
                Byte[] buffer = Connection.Read();
                if (buffer == null || buffer?.Length == 0)
                    continue;

                for (int i = 0; i < buffer.Length; i++)
                {
                    if (buffer[i] == 0x02)
                    {
                        packetStarted = true;
                    }
                    if (packetStarted)
                    {
                        inputBuffer.Add(buffer[i]);
                    }
                }
                if (packetStarted)
                    break;
            }
            if (!packetStarted)
                return inputBuffer;

            startTime = DateTime.Now;
            // Phase two reads until more than two bytes are held or another 2500 ms pass, so that
            // the length byte at index 1 is available.
            while (!(inputBuffer.Count > 2 || IsTimerExpired(startTime, 2500)))
            {
                Byte[] buffer = Connection.Read();
                if (buffer == null || buffer?.Length == 0)
                    continue;
                for (int i = 0; i < buffer.Length; i++)
                {
                    inputBuffer.Add(buffer[i]);
                }
            }

            // With fewer than two bytes there is no length byte, so the partial message is
            // returned as it is.
            if (inputBuffer.Count < 2)
                return inputBuffer;

            // Total length is the second byte plus three: a second byte of 0x05 means eight bytes
            // in all, so with four held four more are expected.
            int totalCmdLen = inputBuffer[1] + 3;
            int remainingBytesToBeRead = totalCmdLen - inputBuffer.Count;

            // Each 1000 ms without data counts as one byte toward remainingBytesToBeRead, so with
            // four bytes still expected a silent line ends the wait after about four seconds
            // instead of blocking forever.
            while (remainingBytesToBeRead > 0 && inputBuffer.Count < totalCmdLen)
            {
                startTime = DateTime.Now;
                Byte[] buffer = null;
                bool timedOut = false;
                while (true)
                {
                    if (IsTimerExpired(startTime, 1000))
                    {
                        remainingBytesToBeRead--;
                        timedOut = true;
                        break;
                    }
                    buffer = Connection.Read();
                    if (buffer != null && buffer.Length > 0)
                        break;
                }
                if (timedOut)
                    continue;

                for (int i = 0; i < buffer.Length; i++)
                {
                    remainingBytesToBeRead--;
                    inputBuffer.Add(buffer[i]);
                }
            }

            return inputBuffer;
        }
        public event EventHandler AsyncPacketReceived;
        /// <summary>
        /// Runs until RequestStop, reading from the connection and cutting the bytes into frames; a
        /// frame that does not fit in the current read is kept in remainingBytes and put in front
        /// of the next read. Frames whose CRC matches are routed to SyncPacketQ or ASyncPacketQ by
        /// type, and bad-CRC frames are logged and dropped. Empty or null reads loop straight back
        /// without sleeping.
        /// </summary>
        internal void QueueReturnPackets()
        {
            List<byte> remainingBytes = new List<byte>();
            while (!_shouldStop)
            {
                Byte[] newBuffer = this.Connection.Read();

                if (newBuffer == null || newBuffer?.Length == 0)
                    continue;
                #region Combining remaining bytes from last queue read
                // Putting the leftover bytes in front rebuilds a frame split across reads;
                // remainingBytes is set to null so the leftover is used only once.
                if (remainingBytes != null && remainingBytes.Count > 0)
                {
                    List<Byte> newBufferList = new List<Byte>();
                    newBufferList.AddRange(remainingBytes);
                    remainingBytes = null;
                    newBufferList.AddRange(newBuffer);
                    newBuffer = newBufferList.ToArray();
                }
                #endregion
                int ctr = 0;
                while (ctr < newBuffer.Length)
                {
                    try
                    {
                        List<byte> packetBytes = new List<byte>();
                        NGE_packet_s qPacket = new NGE_packet_s();
                        packetBytes.Add(newBuffer[ctr]);
                        // As in ReturnSyncPackets, ctr moves past this byte even when it is not
                        // 0xAA, so noise is skipped byte by byte.
                        if (newBuffer[ctr++] == 0xAA)
                        {
                            #region Breaking read on insufficient bytes to form another packet
                            // Fewer than five bytes after 0xAA cannot hold the second start byte
                            // and the header, so everything from the 0xAA at ctr - 1 on is kept
                            // for the next read; a buffer ending in AA AB 08 01 00 is kept whole.
                            if (newBuffer.Length <= (ctr + 4))
                            {
                                remainingBytes = new List<byte>();
                                for (int x = ctr - 1; x < newBuffer.Length; x++)
                                {
                                    remainingBytes.Add(newBuffer[x]);
                                }
                                break;
                            }
                            #endregion
                            packetBytes.Add(newBuffer[ctr]);
                            if (newBuffer[ctr++] == 0xAB)
                            {
                                packetBytes.Add(newBuffer[ctr]); packetBytes.Add(newBuffer[ctr + 1]);
                                qPacket.type = (ushort)((newBuffer[ctr++] << 8) | newBuffer[ctr++]);
                                packetBytes.Add(newBuffer[ctr]); packetBytes.Add(newBuffer[ctr + 1]);
                                qPacket.length = (ushort)((newBuffer[ctr++] << 8) | newBuffer[ctr++]);
                                // An oversized length is logged and the frame skipped with ctr
                                // left at the first payload byte, so the scan for a new 0xAA
                                // resumes there.
                                if (qPacket.length > SerialPort.BIN_MAX_PACKET_LENGTH)
                                {
                                    qPacket.error = (ushort)NGE_API_STATUS.NGE_API_PACKET_LENGTH_TOO_LONG;
                                    _Binarylogger.LogBinaryPacket("ERROR: NGE_API_PACKET_LENGTH_TOO_LONG");
                                    _logger.Error("NGE_API_PACKET_LENGTH_TOO_LONG :" + NGE_API_STATUS.NGE_API_PACKET_LENGTH_TOO_LONG.ToString());
                                    continue;
                                }
                                #region Breaking read on insufficient bytes to form another packet
                                // If the payload and CRC are not all here, the frame is kept from
                                // its 0xAA, which is six bytes back at ctr - 6 once the header has
                                // been consumed, and completed on the next read.
                                if (newBuffer.Length < (ctr + qPacket.length + 2))
                                {
                                    remainingBytes = new List<byte>();
                                    for (int x = ctr - 6; x < newBuffer.Length; x++)
                                    {
                                        remainingBytes.Add(newBuffer[x]);
                                    }
                                    break;
                                }
                                #endregion
                                qPacket.payload = new byte[qPacket.length];
                                int j = 0;
                                for (; j < qPacket.length; j++)
                                {
                                    packetBytes.Add(newBuffer[j + ctr]);
                                    qPacket.payload[j] = newBuffer[j + ctr];
                                }

                                ctr = ctr + j;
                                if (ctr > newBuffer.Length)
                                {
                                    break;
                                }
                                ushort crc = nGEutil.computeCRC(qPacket);
                                _Binarylogger.LogForRXRawStart();
                                packetBytes.Add(newBuffer[ctr]); packetBytes.Add(newBuffer[ctr + 1]);
                                _Binarylogger.LogBinaryPacket(packetBytes.ToArray());
                                if (crc != ((newBuffer[ctr++] << 8) | newBuffer[ctr++]))
                                {
                                    _Binarylogger.LogBinaryPacket("ERROR: NGE_API_ERROR_CRC_ERROR");
                                    qPacket.error = (ushort)NGE_API_STATUS.NGE_API_ERROR_CRC_ERROR;
                                    _logger.Error("NGE_API_ERROR_CRC_ERROR :" + NGE_API_STATUS.NGE_API_ERROR_CRC_ERROR.ToString());
                                }
                                else
                                {
                                    _Binarylogger.LogBinaryPacket($"CRC Check Success");
                                    // XOR with 0x0800 clears that bit, so type 0x0801 becomes case
                                    // 0x01 and 0x0811 becomes case 0x11. A type outside 0x08xx
                                    // keeps other bits set, as 0x0900 gives 0x0100, and lands in
                                    // default on ASyncPacketQ.
                                    switch (qPacket.type ^ 0x0800)
                                    {
                                        case 0x01:
                                            {
                                                // Response packet: the first two payload bytes hold the command it answers
                                                ushort respondedCmd = (ushort)((qPacket.payload[0] * 256) + qPacket.payload[1] - 0x0800);
                                                // respondedCmd is the answered command minus 0x0800:
                                                // a payload starting 08 02, a reply to
                                                // BinaryTX.txGetCMD, gives 0x02 and goes to
                                                // SyncPacketQ, while 08 09, a reply to txStartCmd,
                                                // gives 0x09 and goes to ASyncPacketQ. Replies to
                                                // unlisted commands are dropped without a log, and a
                                                // payload under two bytes throws into the catch
                                                // below.
                                                switch (respondedCmd)
                                                {
                                                    case 0x01:
                                                    case 0x02:
                                                    case 0x03:
                                                    case 0x04:
                                                    case 0x06:
                                                    case 0x07:
                                                    case 0x08:
                                                    case 0x0B:
                                                    case 0x0D:
                                                    case 0x10:
                                                    case 0x14:
                                                    case 0x15:
                                                    case 0xD0:
                                                        this.SyncPacketQ.Enqueue(qPacket);
                                                        break;
                                                    case 0x09:
                                                    case 0x0A:
                                                    case 0x0C:
                                                    case 0x0E:
                                                    case 0x0F:
                                                    case 0x12:
                                                    case 0x13:
                                                    case 0x16:
                                                    case 0xD2:
                                                    case 0xD3:
                                                    case 0xD4:
                                                        this.ASyncPacketQ.Enqueue(qPacket);
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                            break;
                                        // Type 0x0811 frames join the command responses in
                                        // SyncPacketQ.
                                        case 0x11:
                                            this.SyncPacketQ.Enqueue(qPacket);
                                            break;
                                        default:
                                            this.ASyncPacketQ.Enqueue(qPacket);
                                            break;
                                    }
                                    continue;
                                }


                            }
                            else
                            {
                                _Binarylogger.LogBinaryPacket("ERROR: BIN_API_2ST_SOF_BYTE");
                                _logger.Info("ERROR: BIN_API_2ST_SOF_BYTE");
                            }
                        }
                        else
                        {
                            _Binarylogger.LogBinaryPacket("ERROR: BIN_API_1ST_SOF_BYTE not r");
                            _logger.Info("ERROR: BIN_API_1ST_SOF_BYTE not r");
                        }
                    }
                    catch (Exception e)
                    {
                        // An exception while parsing or routing one frame is logged and the scan
                        // goes on from wherever ctr had reached, so the thread keeps running.
                        _logger.Info("ERROR: while formatting or queuing packet:" + e.Message + "Queue Size:" + this.ASyncPacketQ.Count.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Takes effect only when the loop next checks the flag, after the current read and parse
        /// finish.
        /// </summary>
        public void RequestStop()
        {
            _shouldStop = true;
        }
        /// <summary>
        /// Needed before QueueReturnPackets runs again after a stop, as
        /// BinaryRX.RunQueueReturnPacketsThread does, or the new loop exits at once.
        /// </summary>
        public void RequestStart()
        {
            _shouldStop = false;
        }
    }
}
