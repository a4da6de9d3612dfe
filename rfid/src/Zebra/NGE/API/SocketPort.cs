/*
 * Implements IPort over a TCP client socket. The constructor only stores the target and resolves
 * the host, and Connect opens the connection, waiting at most TimeOut milliseconds. Both Read
 * overloads poll the socket synchronously for bytes already available, and the stopRead flag makes
 * them return nothing while a connect is in progress or after Disconnect.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Net;
using System.ComponentModel;
using System.Collections.Concurrent;

namespace Zebra.NGE.API
{
    public class SocketPort : IPort
    {
        private NetworkStream serverStream;
        private string Ip;
        private int Port;
        System.ComponentModel.BackgroundWorker backgroundWorker1;
        /// <summary>
        /// True while Connect is running or after Disconnect; both Read overloads check it before
        /// and during receiving.
        /// </summary>
        private bool stopRead = false;
        public event EventHandler<DataEventArgs> DataReceived;
        public int WriteTimeOut { get; set; }
        public int ReadTimeOut { get; set; }
        IPAddress[] IPs;
        ConcurrentQueue<byte[]> dataQueue = new ConcurrentQueue<byte[]>();
        Socket clientSocket;
        /// <summary>
        /// Connect wait in milliseconds, passed to WaitOne.
        /// </summary>
        int TimeOut;
        private const int MAX_DATA_READ_LENGTH = 4096;

        public SocketPort(string ip, int port, int timeOut)
        {
            Ip = ip;
            Port = port;
            TimeOut = timeOut;
            // The host lookup happens here, so a name that cannot be resolved throws from the
            // constructor.
            IPs = Dns.GetHostAddresses(Ip);
        }

        public void Connect()
        {
            stopRead = true;
            // A fresh IPv4 TCP socket is created on every call, replacing the earlier one in the
            // field.
            clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            IAsyncResult result = clientSocket.BeginConnect(Ip, Port, null, null);
            // Blocks for at most TimeOut ms; EndConnect below raises any error from a connect
            // attempt that finished in time.
            bool success = result.AsyncWaitHandle.WaitOne(TimeOut, true);
            if (success)
            {
                clientSocket.EndConnect(result);
                stopRead = false;
            }
            else
            {
                clientSocket.Close();
                throw new SocketException(10060); // connection timed out.
            }
        }

        public bool IsConnected
        {
            get
            {
                if ((clientSocket != null) && (clientSocket.Connected))
                {
                    return true;
                }
                return false;
            }
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        public void Write(byte[] data, int offset, int datalength)
        {
            if (clientSocket.Connected)
            {
                clientSocket.Send(data, offset, datalength, SocketFlags.None);
            }
        }

        public void Write(string txt)
        {

        }

        /// <summary>
        /// Receives one byte at a time until Available reaches zero, so it returns everything
        /// buffered at call time plus whatever arrives during the loop. It returns an empty array,
        /// never null, when nothing is available, and an exception ends the loop with the bytes
        /// collected so far returned.
        /// </summary>
        public byte[] Read()
        {
            List<byte> outData = new List<byte>();
            try
            {
                if ((clientSocket.Connected) && (!stopRead))
                {
                    while ((clientSocket.Available > 0) && (!stopRead))
                    {
                        byte[] buff = new byte[1];
                        if (clientSocket.Receive(buff, buff.Length, 0).Equals(1)) // Retrieve data from the client over network stream
                        {
                            outData.Add(buff[0]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }
            return outData.ToArray();
        }
        public string[] GetAvailableCOMPorts()
        {
            return null;
        }

        /// <summary>
        /// Whatever the argument, it receives up to 4096 bytes and returns only those received. It
        /// returns null when nothing is available.
        /// </summary>
        public byte[] Read(int numOfBytesTORead)
        {
            // MAX_DATA_READ_LENGTH
            numOfBytesTORead = MAX_DATA_READ_LENGTH;
            byte[] outdata = null;
            try
            {
                if ((clientSocket.Connected) && (!stopRead))
                {
                    if ((clientSocket.Available > 0) && (!stopRead))
                    {
                        outdata = new byte[numOfBytesTORead];
                        int bytesReceived = clientSocket.Receive(outdata, numOfBytesTORead, 0); // Retrieve data from the client over network stream
                        // Trims the 4096-byte buffer to the count received, so 37 bytes received
                        // give a 37-byte array.
                        Array.Resize(ref outdata, bytesReceived);
                    }
                    if (clientSocket.ReceiveBufferSize <= 0)
                    {
                        return null;
                    }
                }
            }
            catch { }
            return outdata;
        }

        /// <summary>
        /// Empties only the queue; unlike the serial port, it does not discard any socket buffers.
        /// </summary>
        public void ClearQueue()
        {
            if (dataQueue != null)
            {
                dataQueue.Clear();
            }
        }

        /// <summary>
        /// stopRead is set before Close so that a Read loop running on another thread stops at its
        /// next check.
        /// </summary>
        public void Disconnect()
        {
            if (clientSocket.Connected)
            {
                stopRead = true;
                clientSocket.Close();
            }
        }


        public void ProgramPort(int baudrate)
        {

        }
    }
}
