// Stand-in for the RFID module: it is not the device, it plays one. It opens a pseudo-terminal,
// links its slave at the path given on the command line and answers the module's binary protocol
// (AA AB frames and 0x02-framed RSM records) over a simulated module (Module.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace ReaderStandIn
{
    internal static class Program
    {
        private static string linkPath;
        private static PosixSignalRegistration[] signals;

        private static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: ReaderStandIn <path>   (e.g. /tmp/ttyRFID)");
                return 2;
            }
            linkPath = Path.GetFullPath(args[0]);

            Pty pty;
            try
            {
                pty = Pty.Open();
                LinkSlave(pty.SlaveName, linkPath);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("ReaderStandIn: " + ex.Message);
                return 1;
            }

            AppDomain.CurrentDomain.ProcessExit += (s, e) => RemoveLink();
            signals = new[]
            {
                PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => RemoveLink()),
                PosixSignalRegistration.Create(PosixSignal.SIGINT, c => RemoveLink())
            };

            var output = new Output(pty);
            var module = new Module(output);

            Console.WriteLine("ReaderStandIn: stand-in for the RFID module ready on " + linkPath + " (" + pty.SlaveName + ")");
            Console.Out.Flush();

            var console = new Thread(() => ConsoleCommands(module)) { IsBackground = true };
            console.Start();

            Serve(pty, module);
            return 0;
        }

        /// <summary>
        /// Replaces a stale link at path with a link to the pty slave. Anything that is not a link
        /// is left alone.
        /// </summary>
        private static void LinkSlave(string slave, string path)
        {
            var info = new FileInfo(path);
            if (info.LinkTarget != null)
            {
                File.Delete(path);
            }
            else if (info.Exists)
            {
                throw new IOException(path + " exists and is not a link");
            }
            File.CreateSymbolicLink(path, slave);
        }

        private static void RemoveLink()
        {
            try
            {
                var info = new FileInfo(linkPath);
                if (info.LinkTarget != null)
                {
                    File.Delete(linkPath);
                }
            }
            catch { }
        }

        /// <summary>
        /// Lines on standard input change the simulated GPI levels: "gpi PORT 0|1".
        /// </summary>
        private static void ConsoleCommands(Module module)
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] parts = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 3 && parts[0] == "gpi" && int.TryParse(parts[1], out int port) && int.TryParse(parts[2], out int level))
                {
                    module.SetInput(port, level != 0);
                }
            }
        }

        /// <summary>
        /// Reads the host's bytes and hands every complete frame to the module. Bytes that start
        /// neither an AA AB frame nor an RSM record (e.g. a text line) are skipped one by one.
        /// </summary>
        private static void Serve(Pty pty, Module module)
        {
            var buf = new List<byte>();
            var chunk = new byte[4096];
            while (true)
            {
                int n = pty.Read(chunk);
                if (n <= 0)
                {
                    Thread.Sleep(20);
                    continue;
                }
                for (int i = 0; i < n; i++)
                {
                    buf.Add(chunk[i]);
                }

                while (buf.Count > 0)
                {
                    if (buf[0] == 0xAA)
                    {
                        if (buf.Count < 2)
                        {
                            break;
                        }
                        if (buf[1] != 0xAB)
                        {
                            buf.RemoveAt(0);
                            continue;
                        }
                        if (buf.Count < 6)
                        {
                            break;
                        }
                        int type = (buf[2] << 8) | buf[3];
                        int len = (buf[4] << 8) | buf[5];
                        if (len > 4096)
                        {
                            buf.RemoveRange(0, 2);
                            continue;
                        }
                        if (buf.Count < 8 + len)
                        {
                            break;
                        }
                        byte[] frame = buf.GetRange(0, 8 + len).ToArray();
                        buf.RemoveRange(0, 8 + len);
                        ushort crc = Frames.Crc(frame, 2, 4 + len);
                        if (crc != ((frame[6 + len] << 8) | frame[7 + len]))
                        {
                            Console.Error.WriteLine($"ReaderStandIn: CRC error, frame type {type:X4} dropped");
                            continue;
                        }
                        byte[] payload = new byte[len];
                        Array.Copy(frame, 6, payload, 0, len);
                        module.Handle((ushort)type, payload);
                    }
                    else if (buf[0] == 0x02)
                    {
                        if (buf.Count < 2)
                        {
                            break;
                        }
                        int total = buf[1] + 3;
                        if (buf.Count < total)
                        {
                            break;
                        }
                        byte[] record = buf.GetRange(0, total).ToArray();
                        buf.RemoveRange(0, total);
                        module.HandleRsm(record);
                    }
                    else
                    {
                        buf.RemoveAt(0);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Frame layout and CRC: AA AB type(2) length(2) payload CRC(2), all big-endian; the CRC is
    /// CRC-16/CCITT-FALSE (polynomial 0x1021, initial value 0xFFFF) over type, length and payload.
    /// </summary>
    internal static class Frames
    {
        public static ushort Crc(byte[] data, int offset, int count)
        {
            ushort crc = 0xFFFF;
            for (int i = offset; i < offset + count; i++)
            {
                crc ^= (ushort)(data[i] << 8);
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
                }
            }
            return crc;
        }

        public static byte[] Build(ushort type, IList<byte> payload)
        {
            int len = payload == null ? 0 : payload.Count;
            var frame = new byte[8 + len];
            frame[0] = 0xAA;
            frame[1] = 0xAB;
            frame[2] = (byte)(type >> 8);
            frame[3] = (byte)type;
            frame[4] = (byte)(len >> 8);
            frame[5] = (byte)len;
            for (int i = 0; i < len; i++)
            {
                frame[6 + i] = payload[i];
            }
            ushort crc = Crc(frame, 2, 4 + len);
            frame[6 + len] = (byte)(crc >> 8);
            frame[7 + len] = (byte)crc;
            return frame;
        }

        /// <summary>ACK: type 0x0801, payload = the answered command type and a status byte.</summary>
        public static byte[] Ack(ushort cmdType, byte status)
        {
            return Build(0x0801, new byte[] { (byte)(cmdType >> 8), (byte)cmdType, status });
        }
    }

    /// <summary>
    /// Writes to the pty master. Each call is one write() of whole frames, and calls from the
    /// command loop and the inventory thread never interleave.
    /// </summary>
    internal class Output
    {
        private readonly Pty pty;
        private readonly object writeLock = new object();

        public Output(Pty pty)
        {
            this.pty = pty;
        }

        public void Send(params byte[][] frames)
        {
            int total = 0;
            foreach (byte[] f in frames)
            {
                total += f.Length;
            }
            var all = new byte[total];
            int pos = 0;
            foreach (byte[] f in frames)
            {
                Array.Copy(f, 0, all, pos, f.Length);
                pos += f.Length;
            }
            lock (writeLock)
            {
                pty.Write(all);
            }
        }
    }

    /// <summary>
    /// A pseudo-terminal pair from libc. The slave stays open here too, so the master never sees
    /// a hang-up (EIO) while the host closes and reopens the port.
    /// </summary>
    internal class Pty
    {
        private const int O_RDWR = 2;
        private const int O_NOCTTY = 0x100;
        private const int TCSANOW = 0;

        [DllImport("libc", SetLastError = true)] private static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)] private static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)] private static extern int unlockpt(int fd);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)] private static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)] private static extern nint read(int fd, byte[] buf, nint count);
        [DllImport("libc", SetLastError = true)] private static extern nint write(int fd, byte[] buf, nint count);
        [DllImport("libc", SetLastError = true)] private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc", SetLastError = true)] private static extern int tcsetattr(int fd, int action, byte[] termios);
        [DllImport("libc")] private static extern void cfmakeraw(byte[] termios);

        public int Master;
        public int Slave;
        public string SlaveName;

        public static Pty Open()
        {
            var p = new Pty();
            p.Master = posix_openpt(O_RDWR | O_NOCTTY);
            if (p.Master < 0 || grantpt(p.Master) != 0 || unlockpt(p.Master) != 0)
            {
                throw new IOException("cannot open a pseudo-terminal (errno " + Marshal.GetLastPInvokeError() + ")");
            }
            p.SlaveName = Marshal.PtrToStringAnsi(ptsname(p.Master));
            p.Slave = open(p.SlaveName, O_RDWR | O_NOCTTY);
            if (p.Slave < 0)
            {
                throw new IOException("cannot open " + p.SlaveName + " (errno " + Marshal.GetLastPInvokeError() + ")");
            }
            // Raw mode: no echo, no line editing, no CR/LF translation; bytes pass untouched.
            var termios = new byte[256];
            if (tcgetattr(p.Slave, termios) == 0)
            {
                cfmakeraw(termios);
                tcsetattr(p.Slave, TCSANOW, termios);
            }
            return p;
        }

        public int Read(byte[] buf)
        {
            return (int)read(Master, buf, buf.Length);
        }

        public void Write(byte[] data)
        {
            int done = 0;
            while (done < data.Length)
            {
                byte[] rest = done == 0 ? data : data[done..];
                nint n = write(Master, rest, rest.Length);
                if (n <= 0)
                {
                    return;
                }
                done += (int)n;
            }
        }
    }
}
