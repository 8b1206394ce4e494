// Stand-in for a modem in echo mode on a serial line with a read timeout; the device can't be had here.
using System;
using System.IO;
using System.Text;

namespace Stubs {
    public class Modem : MemoryStream {
        private long readPosition;

        /// <summary>
        /// Echoes the command, then queues "\r\nOK\r\n" for one that starts with "AT", else "\r\nERROR\r\n".
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count) {
            bool at = count >= 2 && buffer[offset] == 'A' && buffer[offset + 1] == 'T';
            byte[] final = Encoding.ASCII.GetBytes(at ? "\r\nOK\r\n" : "\r\nERROR\r\n");

            Position = Length;
            base.Write(buffer, offset, count);
            base.Write(final, 0, final.Length);
        }

        /// <summary>
        /// Throws TimeoutException instead of returning 0 when nothing is left to give.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count) {
            Position = readPosition;
            int len = base.Read(buffer, offset, count);
            if (len == 0)
                throw new TimeoutException("The modem sent nothing more.");

            readPosition = Position;
            return len;
        }
    }
}
