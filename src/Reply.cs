/*
 * Accumulates appended bytes in a memory stream and counts the response complete when its ASCII
 * text ends with an OK or ERROR status line.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Bamboo.Operation;

namespace Bamboo.Communication {
    public class Reply : IReply, IDisposable {
        MemoryStream buffer = new MemoryStream();


        public byte[] Content {
            get { return buffer.ToArray(); }
        }


        public void Append(byte[] data) {
            this.Append(data, 0, data.Length);
        }

        public void Append(byte[] data, int offset, int count) {
            buffer.Write(data, offset, count);
        }

        public void Dispose() {
            buffer.Close();
        }

        public bool IsCompleted {
            get {
                // Copies and decodes the whole buffer on every check, and the status must follow a
                // CRLF, so a reply of just OK plus CRLF never completes.
                string msg = Encoding.ASCII.GetString(this.Content);

                return Regex.Match(msg, @"\r\nOK\r\n$").Success
                    || Regex.Match(msg, @"\r\nERROR\r\n$").Success;
            }
        }
    }
}
