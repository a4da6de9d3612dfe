/*
 * Wraps a System.IO.Ports serial port as an IPort. The driver's DataReceived callback reads
 * whatever bytes are buffered and pushes them as one chunk onto a concurrent queue, and Read()
 * drains that queue one chunk per call; Read(int) instead pulls bytes straight from the port. Only
 * the constructor taking a port name and rate subscribes the callback, and nothing is sent or read
 * until Connect opens the port.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.Collections.Concurrent;
using System.Threading;
using log4net;
using System.Runtime;

namespace Zebra.NGE.API
{
    public class SerialPort : IPort
    {
        private static readonly ILogger _logger = LogManager.GetLogger(typeof(NGEApi));

        public event EventHandler<DataEventArgs> DataReceived;

        public int WriteTimeOut { get; set; }

        public int ReadTimeOut { get; set; }

        public const int BIN_MAX_PACKET_LENGTH = 4096;
        private System.IO.Ports.SerialPort serialPort = new System.IO.Ports.SerialPort();
        /// <summary>
        /// Filled on the driver's event thread and drained by Read on the caller's thread, which is
        /// why a concurrent queue is used.
        /// </summary>
        private ConcurrentQueue<byte[]> dataQueue = new ConcurrentQueue<byte[]>();
        private List<int> SupportedBaudrate = new List<int> { 115200, 230400, 460800, 921600 };
        private const int DefaultWriteTimeout = 500;
        private const int DefaultReadTimeout = 500;
        private int size = 0;

        /// <summary>
        /// An unlisted rate such as 9600 throws before any port setting is changed. Timeouts start
        /// at 500 ms, and the port stays closed until Connect.
        /// </summary>
        public SerialPort(string port, int baudrate)
        {
            if (!SupportedBaudrate.Contains(baudrate))
            {
                throw new OperationFailureException("Unsupported baudrate!", NGE_API_STATUS.NGE_BAUDRATE_UNSUPPORTED);
            }
            serialPort.PortName = port;
            serialPort.BaudRate = baudrate;
            serialPort.WriteTimeout = DefaultWriteTimeout;
            serialPort.ReadTimeout = DefaultReadTimeout;

            if (WriteTimeOut > 0)
            {
                serialPort.WriteTimeout = WriteTimeOut;
            }
            if (ReadTimeOut > 0)
            {
                serialPort.ReadTimeout = ReadTimeOut;
            }
            // Without this subscription the queue is never filled and Read() always returns null.
            serialPort.DataReceived += SerialPort_DataReceived;
        }

        /// <summary>
        /// Leaves the wrapped port with its default settings and no callback subscribed.
        /// </summary>
        public SerialPort()
        {
        }

        public void ProgramPort(int baudrate)
        {
            serialPort.BaudRate = baudrate;
        }

        public bool IsConnected
        {
            get
            {
                if ((serialPort != null) && (serialPort.IsOpen))
                {
                    return true;
                }
                return false;
            }
        }

        public static String[] GetAvailableCOMPorts()
        {
            return System.IO.Ports.SerialPort.GetPortNames();
        }

        /// <summary>
        /// Runs on a thread of the serial driver. One chunk is taken per event, so a reply frame
        /// can arrive split over several chunks or share one with the next frame.
        /// </summary>
        private void SerialPort_DataReceived(System.Object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            byte[] indata = null;
            try
            {
                if ((serialPort != null) && (serialPort.IsOpen) && (dataQueue != null))
                {
                    if (serialPort.BytesToRead > 0)
                    {
                        indata = new byte[serialPort.BytesToRead];
                        serialPort.Read(indata, 0, serialPort.BytesToRead);
                        if (indata.Length > 0)
                        {
                            // Chunks made only of zero bytes, such as {0,0,0}, are dropped, while
                            // {0,5} is kept.
                            if (HasData(indata))
                            {
                                dataQueue.Enqueue(indata);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        private bool HasData(byte[] barr)
        {
            bool retVal = false;
            foreach (byte b in barr)
            {
                if (b > 0)
                {
                    retVal = true;
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Discards the driver's transmit and receive buffers and the chunk queue together; it does
        /// nothing while the port is closed.
        /// </summary>
        public void ClearQueue()
        {
            try
            {
                if (serialPort.IsOpen)
                {
                    if (dataQueue != null)
                    {
                        serialPort.DiscardOutBuffer();
                        serialPort.DiscardInBuffer();
                        dataQueue.Clear();
                    }
                }
            }
            catch { }
        }

        public void Connect()
        {
            if (!serialPort.IsOpen)
            {
                serialPort.Open();
                // Starts each session with empty buffers and an empty queue.
                ClearQueue();
            }
        }

        /// <summary>
        /// Sends nothing, without error, while the port is closed.
        /// </summary>
        public void Write(byte[] data, int offset, int datalength)
        {
            if (serialPort.IsOpen)
            {
                serialPort.Write(data, offset, datalength);
            }
        }

        public void Write(string txt)
        {
            if (serialPort.IsOpen)
            {
                serialPort.Write(txt);
            }
        }

        /// <summary>
        /// Returns the oldest queued chunk, or null after a 10 ms pause when the queue is empty, so
        /// a polling loop does not spin.
        /// </summary>
        public byte[] Read()
        {
            byte[] outdata = null;

            if ((dataQueue != null) && (dataQueue.Count > 0))
            {
                dataQueue.TryDequeue(out outdata);
            }
            else
            {
                Thread.Sleep(10);
            }
            return outdata;
        }

        /// <summary>
        /// The argument is not used: it reads every byte the driver currently holds, bypassing the
        /// queue, and returns null if none are buffered, the port is closed or the read throws.
        /// </summary>
        public byte[] Read(int numOfBytesTORead)
        {
            byte[] outdata = null;
            try
            {
                if ((serialPort != null) && (serialPort.IsOpen))
                {
                    if (serialPort.BytesToRead > 0)
                    {
                        outdata = new byte[serialPort.BytesToRead];
                        serialPort.Read(outdata, 0, serialPort.BytesToRead);
                    }
                }
            }
            catch { }
            return outdata;
        }

        /// <summary>
        /// Closes and disposes the wrapped port only when it is open.
        /// </summary>
        public void Disconnect()
        {
            if (serialPort.IsOpen)
            {
                serialPort.Close();
                serialPort.Dispose();
            }
        }
    }
}
