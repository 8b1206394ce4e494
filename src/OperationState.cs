/*
 * Two values telling whether an operation has started or stopped.
 */
namespace Bamboo.Operation {
    public enum OperationState {
        STARTED,
        STOPED
    }
}
