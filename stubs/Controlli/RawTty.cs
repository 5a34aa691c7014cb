// Stand-in for part of the maker's "Controlli" library (not available): a raw serial line opened
// through libc, used where Mono's System.IO.Ports.SerialPort cannot open the device. Mono 6.8 sets
// DTR/RTS while opening a port and fails with "Inappropriate ioctl for device" on a pseudo-terminal
// (ptys have no modem lines), so a pty made by socat (the RTU device stand-in) is opened here
// instead: termios raw mode at the asked speed, poll() for timeouts. Linux only.
// Also compiled into stubs/RtuDevice.
using System;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;

namespace Controlli
{
    internal sealed class RawTty : IDisposable
    {
        private const int O_RDWR = 0x2, O_NOCTTY = 0x100, O_NONBLOCK = 0x800;
        private const short POLLIN = 0x1;
        private const int TCSANOW = 0, TCIOFLUSH = 2, EINTR = 4, EAGAIN = 11;
        // termios.c_cflag (Linux): byte offset and bits
        private const int CFLAG_OFFSET = 8;
        private const uint CSIZE = 0x30, CSTOPB = 0x40, CREAD = 0x80, PARENB = 0x100, PARODD = 0x200, CLOCAL = 0x800;

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd { public int fd; public short events; public short revents; }

        [DllImport("libc", SetLastError = true)] private static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)] private static extern int close(int fd);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] private static extern int poll([In, Out] PollFd[] fds, uint nfds, int timeout);
        [DllImport("libc", SetLastError = true)] private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc", SetLastError = true)] private static extern int tcsetattr(int fd, int action, byte[] termios);
        [DllImport("libc", SetLastError = true)] private static extern int tcflush(int fd, int queue);
        [DllImport("libc")] private static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] private static extern int cfsetspeed(byte[] termios, uint speed);
        [DllImport("libc")] private static extern IntPtr realpath(string path, IntPtr resolved);
        [DllImport("libc")] private static extern void free(IntPtr ptr);

        private int _fd = -1;

        /// <summary>True when the path (or the link it is) names a pseudo-terminal.</summary>
        public static bool IsPseudoTerminal(string path)
        {
            try
            {
                IntPtr p = realpath(path, IntPtr.Zero);
                if (p == IntPtr.Zero)
                    return false;
                string real = Marshal.PtrToStringAnsi(p);
                free(p);
                return real.StartsWith("/dev/pts/");
            }
            catch (Exception)
            {
                return false;   // no libc (not Linux)
            }
        }

        public RawTty(string path, int baudRate, Parity parity, int dataBits, StopBits stopBits)
        {
            _fd = open(path, O_RDWR | O_NOCTTY | O_NONBLOCK);
            if (_fd < 0)
                throw new IOException("Cannot open " + path + " (errno " + Marshal.GetLastWin32Error() + ")");
            byte[] tio = new byte[256];
            if (tcgetattr(_fd, tio) != 0)
            {
                Dispose();
                throw new IOException(path + " is not a terminal");
            }
            cfmakeraw(tio);
            cfsetspeed(tio, speedCode(baudRate));
            uint cflag = BitConverter.ToUInt32(tio, CFLAG_OFFSET) & ~(CSIZE | CSTOPB | PARENB | PARODD);
            cflag |= CREAD | CLOCAL;
            cflag |= dataBits == 5 ? 0x00u : dataBits == 6 ? 0x10u : dataBits == 7 ? 0x20u : 0x30u;
            if (stopBits == StopBits.Two) cflag |= CSTOPB;
            if (parity == Parity.Even) cflag |= PARENB;
            if (parity == Parity.Odd) cflag |= PARENB | PARODD;
            Array.Copy(BitConverter.GetBytes(cflag), 0, tio, CFLAG_OFFSET, 4);
            if (tcsetattr(_fd, TCSANOW, tio) != 0)
            {
                Dispose();
                throw new IOException("Cannot set the line of " + path);
            }
            tcflush(_fd, TCIOFLUSH);
        }

        public bool IsOpen { get { return _fd >= 0; } }

        public void Write(byte[] buf, int count)
        {
            int done = 0;
            while (done < count)
            {
                byte[] part = new byte[count - done];
                Array.Copy(buf, done, part, 0, part.Length);
                long n = (long)write(_fd, part, (IntPtr)part.Length);
                if (n < 0)
                {
                    // only a full line (EAGAIN) is waited for; an error (EIO once the other end
                    // has closed) ends the write, as on a serial port
                    if (Marshal.GetLastWin32Error() != EAGAIN || !waitFor(1000, 0x4 /* POLLOUT */))
                        throw new IOException("Write error on the serial line");
                    continue;
                }
                done += (int)n;
            }
        }

        /// <summary>Reads what is there, waiting up to timeout ms for the first byte; 0 on timeout.</summary>
        public int Read(byte[] buf, int offset, int count, int timeout)
        {
            if (!waitFor(timeout, POLLIN))
                return 0;
            byte[] part = new byte[count];
            long n;
            while ((n = (long)read(_fd, part, (IntPtr)count)) < 0 && Marshal.GetLastWin32Error() == EINTR)
            {
            }
            if (n <= 0)
                return 0;
            Array.Copy(part, 0, buf, offset, (int)n);
            return (int)n;
        }

        public void DiscardInput()
        {
            tcflush(_fd, 0 /* TCIFLUSH */);
        }

        private bool waitFor(int timeout, short events)
        {
            PollFd[] fds = new PollFd[] { new PollFd { fd = _fd, events = events } };
            DateTime end = DateTime.UtcNow.AddMilliseconds(timeout);
            int r;
            // a signal (Mono stops threads with signals for the garbage collector) interrupts poll
            while ((r = poll(fds, 1, timeout)) < 0 && Marshal.GetLastWin32Error() == EINTR)
                timeout = Math.Max(0, (int)(end - DateTime.UtcNow).TotalMilliseconds);
            if (r < 0)
                throw new IOException("Serial line poll error");
            if (r > 0 && (fds[0].revents & events) == 0 && (fds[0].revents & 0x18 /* POLLERR|POLLHUP */) != 0)
                throw new IOException("The serial line is closed at the other end");
            return r > 0 && (fds[0].revents & events) != 0;
        }

        private static uint speedCode(int baud)
        {
            switch (baud)
            {
                case 1200: return 0x9; case 2400: return 0xB; case 4800: return 0xC;
                case 9600: return 0xD; case 19200: return 0xE; case 38400: return 0xF;
                case 57600: return 0x1001; case 115200: return 0x1002; case 230400: return 0x1003;
                default: throw new ArgumentOutOfRangeException("baudRate");
            }
        }

        public void Dispose()
        {
            if (_fd >= 0)
            {
                close(_fd);
                _fd = -1;
            }
        }
    }
}
