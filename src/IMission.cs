/*
 * Joins a command and its reply with a settable stream carrying them.
 */
using System.IO;
using Bamboo.Operation;

namespace Bamboo.Communication {
    public interface IMission : IOperation {
        Stream Channel { get; set; }

        ICommand Command { get; }
        IReply Reply { get; }
    }
}
