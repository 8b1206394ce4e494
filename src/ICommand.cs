/*
 * Declares the byte payload that a mission writes to its channel.
 */
namespace Bamboo.Communication {
    public interface ICommand {
        byte[] Content { get; }
    }
}
