/*
 * Three loops, one per request type, each issue steps for their owning AsyncFileWorker until
 * Gating.Readiness.ccr or Gating.Completion.ccc returns true. Each step passes the request through
 * its own DataAccessor copy delegate (CopyA, CopyB or CopyC), hands the owner and that copy to
 * Nodes.Dictionary2, and awaits the awaiter Functions.Continuation returns. The state field is -1
 * while running, 0 while suspended on a step and -2 once the builder has its result or exception.
 * The three machines differ only in their request field and copy delegate.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

internal partial class AsyncFileWorker
{
    private sealed class PageSyncMachine : IAsyncStateMachine
    {
        public int State;

        public AsyncTaskMethodBuilder builder;

        public FlagBuffer Request;

        public AsyncFileWorker Owner;

        private TaskAwaiter awaiter;

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IAsyncStateMachine.MoveNext()
        {
            // Any State other than 0 on entry starts at the loop, and 0 means resume from the
            // saved awaiter.
            int num = State;
            try
            {
                TaskAwaiter pending;
                if (num == 0)
                {
                    // On resume, take the saved awaiter and clear the field so the finished task
                    // is not held, mark the machine running, then GetResult rethrows any fault of
                    // that step into the catch below.
                    pending = awaiter;
                    awaiter = default(TaskAwaiter);
                    State = (num = -1);
                    pending.GetResult();
                }
                // Both checks run again before every step, including right after a resume. If
                // either is already true at the start, no step runs and the task completes at
                // once.
                while (!Gating.Readiness.ccr.Invoke() && !Gating.Completion.ccc.Invoke(Owner))
                {
                    // Request goes through DataAccessor.CopyA on every pass before
                    // Nodes.Dictionary2 combines it with Owner.
                    pending = Functions.Continuation.Invoke(Nodes.Dictionary2.Invoke(Owner, DataAccessor.CopyA.Invoke(Request)));
                    // A step that has already finished is consumed inline, and the loop goes on
                    // without suspending.
                    if (!pending.IsCompleted)
                    {
                        // Record state 0 and the awaiter and ask the builder to call MoveNext when
                        // the step finishes. Then return, so the next call resumes in the num == 0
                        // branch.
                        State = (num = 0);
                        awaiter = pending;
                        PageSyncMachine machine = this;
                        builder.AwaitUnsafeOnCompleted(ref pending, ref machine);
                        return;
                    }
                    pending.GetResult();
                }
            }
            catch (Exception exception)
            {
                // An exception from a check, a step or a rethrown fault ends the loop and faults
                // the returned task.
                State = -2;
                builder.SetException(exception);
                return;
            }
            State = -2;
            builder.SetResult();
        }

        [DebuggerHidden]
        void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
        {
        }
    }

    /// <summary>
    /// Same loop as PageSyncMachine, but the request is a Frame copied through CopyB.
    /// </summary>
    private sealed class PollAsyncMachine : IAsyncStateMachine
    {
        public int stateIndex;

        public AsyncTaskMethodBuilder builder;

        public Frame request;

        public AsyncFileWorker owner;

        private TaskAwaiter savedAwaiter;

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IAsyncStateMachine.MoveNext()
        {
            int num = stateIndex;
            try
            {
                TaskAwaiter pending;
                if (num == 0)
                {
                    pending = savedAwaiter;
                    savedAwaiter = default(TaskAwaiter);
                    stateIndex = (num = -1);
                    pending.GetResult();
                }
                while (!Gating.Readiness.ccr.Invoke() && !Gating.Completion.ccc.Invoke(owner))
                {
                    pending = Functions.Continuation.Invoke(Nodes.Dictionary2.Invoke(owner, DataAccessor.CopyB.Invoke(request)));
                    if (!pending.IsCompleted)
                    {
                        stateIndex = (num = 0);
                        savedAwaiter = pending;
                        PollAsyncMachine machine = this;
                        builder.AwaitUnsafeOnCompleted(ref pending, ref machine);
                        return;
                    }
                    pending.GetResult();
                }
            }
            catch (Exception exception)
            {
                stateIndex = -2;
                builder.SetException(exception);
                return;
            }
            stateIndex = -2;
            builder.SetResult();
        }

        [DebuggerHidden]
        void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
        {
        }
    }

    /// <summary>
    /// Same loop again, with an Envelope request copied through CopyC.
    /// </summary>
    private sealed class StepAsyncMachine : IAsyncStateMachine
    {
        public int stateIndex;

        public AsyncTaskMethodBuilder builder;

        public Envelope request;

        public AsyncFileWorker owner;

        private TaskAwaiter savedAwaiter;

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IAsyncStateMachine.MoveNext()
        {
            int num = stateIndex;
            try
            {
                TaskAwaiter pending;
                if (num == 0)
                {
                    pending = savedAwaiter;
                    savedAwaiter = default(TaskAwaiter);
                    stateIndex = (num = -1);
                    pending.GetResult();
                }
                while (!Gating.Readiness.ccr.Invoke() && !Gating.Completion.ccc.Invoke(owner))
                {
                    pending = Functions.Continuation.Invoke(Nodes.Dictionary2.Invoke(owner, DataAccessor.CopyC.Invoke(request)));
                    if (!pending.IsCompleted)
                    {
                        stateIndex = (num = 0);
                        savedAwaiter = pending;
                        StepAsyncMachine machine = this;
                        builder.AwaitUnsafeOnCompleted(ref pending, ref machine);
                        return;
                    }
                    pending.GetResult();
                }
            }
            catch (Exception exception)
            {
                stateIndex = -2;
                builder.SetException(exception);
                return;
            }
            stateIndex = -2;
            builder.SetResult();
        }

        [DebuggerHidden]
        void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
        {
        }
    }
}
