using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Zebra.NGE.API
{
    /// <summary>
    /// Loads a firmware file after the load has begun. The file is plain text with one record a
    /// line, written in hex (spaces between the bytes are allowed, blank lines are skipped). Each
    /// record goes out as one RSM_Command frame and must be answered by an RSM_Response with
    /// status 0 before the next one is sent.
    /// </summary>
    internal class DatFileFwUpdate
    {
        /// <summary>
        /// Returned by Start when the file cannot be read, is empty, or holds a line that is not a
        /// record of 5 to 254 bytes.
        /// </summary>
        internal const byte FILE_ERROR = 0x10;

        private static readonly ILogger _logger = LogManager.GetLogger(typeof(NGEApi));
        private BinaryRX rx;
        private BinaryTX tx;
        private IPort connection;
        private string filename;
        private EventHandler<double> updateProgressNotify;
        private EventHandler<string> updateMessagesNotify;

        public DatFileFwUpdate(BinaryRX rx, BinaryTX tx, IPort connection, string filename,
            EventHandler<double> updateProgressNotify, EventHandler<string> updateMessagesNotify)
        {
            this.rx = rx;
            this.tx = tx;
            this.connection = connection;
            this.filename = filename;
            this.updateProgressNotify = updateProgressNotify;
            this.updateMessagesNotify = updateMessagesNotify;
        }

        /// <summary>
        /// Sends every record and returns 0 when all were accepted. Otherwise it returns
        /// FILE_ERROR or the status of the first RSM_Response that was not 0, and sends nothing
        /// more. Progress is reported as the percentage of records done after each record.
        /// </summary>
        public byte Start()
        {
            List<List<byte>> records = ReadRecords();
            if (records == null)
            {
                return FILE_ERROR;
            }

            // The RSM reply is not an AA AB frame, so the frame parser must not take it off the
            // port: it is paused while the records are sent and restarted afterwards.
            FormatPacketWorker worker = rx.formatPacketWorker;
            worker.RequestStop();
            Thread.Sleep(100);
            connection.ClearQueue();

            byte status = 0;
            try
            {
                for (int i = 0; i < records.Count; i++)
                {
                    RSM_Command command = new RSM_Command(records[i]);
                    connection.Write(command.TxPacket, 0, command.TxPacket.Length);
                    RSM_Response response = new RSM_Response(worker.ReturnRSMPackets(), command.flashOpcode);
                    if (response.status != 0)
                    {
                        status = response.status;
                        _logger.Error("DatFileFwUpdate: record " + (i + 1) + " failed, status ", status);
                        updateMessagesNotify?.Invoke(this, "Record " + (i + 1) + " of " + records.Count + " failed, status " + status);
                        break;
                    }
                    updateMessagesNotify?.Invoke(this, "Record " + (i + 1) + " of " + records.Count + " done");
                    updateProgressNotify?.Invoke(this, (i + 1) * 100.0 / records.Count);
                }
            }
            finally
            {
                rx.RunQueueReturnPacketsThread();
            }
            return status;
        }

        /// <summary>
        /// Returns the records of the file, or null (after a message) when it cannot be used.
        /// </summary>
        private List<List<byte>> ReadRecords()
        {
            List<List<byte>> records = new List<List<byte>>();
            try
            {
                foreach (string line in File.ReadAllLines(filename))
                {
                    string hex = line.Replace(" ", "").Replace("\t", "");
                    if (hex.Length == 0)
                    {
                        continue;
                    }
                    if (hex.Length % 2 != 0 || hex.Length / 2 < 5 || hex.Length / 2 > 254)
                    {
                        throw new FormatException("not a record: " + line);
                    }
                    List<byte> record = new List<byte>();
                    for (int i = 0; i < hex.Length; i += 2)
                    {
                        record.Add(Convert.ToByte(hex.Substring(i, 2), 16));
                    }
                    records.Add(record);
                }
            }
            catch (Exception e)
            {
                _logger.Error("DatFileFwUpdate: cannot read firmware file: ", e.Message);
                updateMessagesNotify?.Invoke(this, "Cannot read firmware file: " + e.Message);
                return null;
            }
            if (records.Count == 0)
            {
                updateMessagesNotify?.Invoke(this, "Firmware file holds no records");
                return null;
            }
            return records;
        }
    }
}
