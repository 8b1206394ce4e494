/*
 * Declares a task run by Execute, reporting its state and error.
 */
using System;

namespace Bamboo.Operation {
    public interface IOperation {
        OperationState State { get; }
        Exception Error { get; }


        void Execute();
    }
}
