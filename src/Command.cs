/*
 * Wraps a byte array supplied at construction and exposes it unchanged as the command payload.
 */
using Bamboo.Operation;

namespace Bamboo.Communication {
    public class Command : ICommand {
        private byte[] content;

        public byte[] Content {
            get {
                return this.content;
            }
        }


        public Command(byte[] content) {
            this.content = content;
        }
    }
}
