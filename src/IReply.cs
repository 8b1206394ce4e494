/*
 * Collects incoming bytes and reports when they form a complete response.
 */
namespace Bamboo.Communication {
    public interface IReply {
        bool IsCompleted { get; }
        byte[] Content { get; }


        void Append(byte[] data);
        void Append(byte[] data, int offset, int count);
    }
}
