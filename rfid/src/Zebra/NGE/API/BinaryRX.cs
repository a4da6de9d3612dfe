/*
 * Hands callers the packets that a FormatPacketWorker parses from an IPort connection, split into
 * synchronous responses and asynchronous notifications. The constructor can start the worker's
 * QueueReturnPackets loop on a background thread, RunQueueReturnPacketsThread starts a new one
 * once that thread has ended, and Dispose stops it and waits for it. The queues belong to the
 * worker, so every dequeue or clear here acts on what that thread fills.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.ComponentModel;
using System.Collections.Concurrent;

namespace Zebra.NGE.API
{
    public class BinaryRX
    {
        private const int MAX_SYNC_RESP_TIME = 1000;
        private static readonly ILogger _logger = LogManager.GetLogger(typeof(NGEApi));
        private IBinaryPacketLogger _Binarylogger = new BinaryPacketLogger();
        /// <summary>
        /// Static, so DequeueNextSyncPacket calls are serialized across all BinaryRX instances, not
        /// per connection.
        /// </summary>
        static object qLock = new object();

        private BackgroundWorker backgroundWorkerToQueueReturnPackets;
        private BackgroundWorker backgroundWorkerForInventory;
        private Queue SyncPacketQ = new Queue();
        private Queue ASyncPacketQ = new Queue();
        private NGEUtil nGEutil = new NGEUtil();
        private bool StopQueueingData;
        private IPort Connection;
        public bool isInventoryRunning = false;
        internal FormatPacketWorker formatPacketWorker;
        private Thread workerThread;

        /// <summary>
        /// With runFormatPacketWorker false no thread starts, workerThread stays null and
        /// RunQueueReturnPacketsThread does nothing.
        /// </summary>
        public BinaryRX(IPort connection, bool runFormatPacketWorker = true)
        {
            Connection = connection;
            formatPacketWorker = new FormatPacketWorker(connection);
            if (runFormatPacketWorker)
            {
                workerThread = new Thread(formatPacketWorker.QueueReturnPackets);
                workerThread.IsBackground = true;
                workerThread.Start();
            }
        }


        /// <summary>
        /// RequestStart must clear the stop flag before the new thread starts, or the new loop
        /// would exit at once.
        /// </summary>
        internal void RunQueueReturnPacketsThread()
        {
            if (workerThread != null && !workerThread.IsAlive)
            {
                formatPacketWorker.RequestStart();
                workerThread = new Thread(formatPacketWorker.QueueReturnPackets);
                workerThread.IsBackground = true;
                workerThread.Start();
            }
        }


        /// <summary>
        /// Spins without sleeping until a sync packet arrives or more than MAX_SYNC_RESP_TIME ms
        /// have passed since the caller's startTime, so a startTime 900 ms old leaves about 100 ms.
        /// Expiry is tested only when nothing was dequeued.
        /// </summary>
        public NGE_packet_s DequeueNextSyncPacket(DateTime startTime)
        {
            lock (qLock)
            {
                NGE_packet_s retval = null;
                try
                {
                    while (retval == null)
                    {
                        if (formatPacketWorker.SyncPacketQ != null && formatPacketWorker.SyncPacketQ.Count > 0)
                        {
                            formatPacketWorker.SyncPacketQ.TryDequeue(out retval);
                        }
                        if (retval == null && IsTimerExpired(startTime))
                            return null;
                    }
                }
                catch { }
                return retval;
            }
        }

        public void ClearSyncQueue()
        {
            if (formatPacketWorker.SyncPacketQ != null)
            {
                formatPacketWorker.SyncPacketQ.Clear();
            }
        }


        /// <summary>
        /// Unlike ClearSyncQueue, this also clears the connection's own queue.
        /// </summary>
        public void ClearASyncQueue()
        {
            if (formatPacketWorker.ASyncPacketQ != null)
            {
                formatPacketWorker.ASyncPacketQ.Clear();
            }
            Connection.ClearQueue();
        }


        private bool IsTimerExpired(DateTime startTime)
        {
            // Truncated to whole milliseconds and compared strictly, so exactly 1000 ms is not yet
            // expired.
            if ((int)(DateTime.Now - startTime).TotalMilliseconds > MAX_SYNC_RESP_TIME)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Returns one packet, or null after a 100 ms sleep when the queue is empty, so a caller
        /// polling in a loop does not spin.
        /// </summary>
        public NGE_packet_s GetAsyncPacketFromQueue()
        {
            NGE_packet_s returnPacket = null;
            try
            {
                if (formatPacketWorker.ASyncPacketQ != null && formatPacketWorker.ASyncPacketQ.Count > 0)
                {
                    formatPacketWorker.ASyncPacketQ.TryDequeue(out returnPacket);
                }
                else
                {
                    Thread.Sleep(100);
                }
            }
            catch { }

            return returnPacket;
        }

        /// <summary>
        /// Busy-polls for up to numOfPackets packets and returns what it has once
        /// MAX_SYNC_RESP_TIME ms pass; a count of zero or less returns an empty list at once.
        /// </summary>
        public List<NGE_packet_s> GetAsyncPacketFromQueue(int numOfPackets)
        {
            List<NGE_packet_s> returnPackets = new List<NGE_packet_s>();

            try
            {
                DateTime startTime = DateTime.Now;

                while (returnPackets.Count < numOfPackets)
                {
                    NGE_packet_s pkt; 
                    if(formatPacketWorker.ASyncPacketQ.TryDequeue(out pkt))
                        returnPackets.Add(pkt);
                    if (IsTimerExpired(startTime))
                        break;
                }
            }
            catch { }

            return returnPackets;
        }

        /// <summary>
        /// The worker checks its stop flag only between reads, so Join waits for the current
        /// Connection.Read and parse to finish.
        /// </summary>
        public void Dispose()
        {
            this.StopQueueingData = true;
            if (formatPacketWorker != null)
            {
                formatPacketWorker.RequestStop();
            }
            if (workerThread != null)
            {
                workerThread.Join();
            }
            if (workerThread != null)
            {
                workerThread = null;
            }
            if (formatPacketWorker != null)
            {
                formatPacketWorker = null;
            }
        }

      
    }
}
