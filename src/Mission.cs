/*
 * Runs one request-response exchange: it writes the command's bytes to Channel, pauses, then reads
 * chunks into the reply until the stream ends or the reply reports completion. Exceptions are
 * stored in Error rather than thrown, and State becomes STOPED on every exit, including failure.
 * Channel must be assigned before Execute is called, or the resulting exception ends up in Error.
 */
using System;
using System.IO;
using System.Threading;
using Bamboo.Operation;

namespace Bamboo.Communication {
    public class Mission : IMission {
        private OperationState state;
        private Exception error;

        private ICommand command;
        private IReply reply;


        public OperationState State {
            get { return this.state; }
        }

        public Exception Error {
            get { return this.error; }
        }

        public Stream Channel { get; set; }

        public ICommand Command {
            get { return this.command; }
        }

        public IReply Reply {
            get { return this.reply; }
        }


        public Mission(ICommand command, IReply reply) {
            this.command = command;
            this.reply = reply;
        }


        public void Execute() {
            state = OperationState.STARTED;

            try {
                Channel.Write(command.Content, 0, command.Content.Length);
                Thread.Sleep(200);

                byte[] buffer = new byte[4096];
                int len;

                while ((len = Channel.Read(buffer, 0, buffer.Length)) != 0) {
                    this.Reply.Append(buffer, 0, len);

                    // Completion is checked after each chunk, so reading stops as soon as the
                    // terminator arrives instead of waiting for Read to return 0 at end of stream.
                    if (this.Reply.IsCompleted)
                        break;
                }
            }
            catch (Exception e) {
                error = e;
            }
            finally {
                state = OperationState.STOPED;
            }
        }
    }
}
