// Stand-in for Solribex.Presentation.View (the maker's framework): an ICommand around a (possibly asynchronous) action
// that decides, by its SynchronizationBehavior, what happens when it is executed again while an execution still runs.
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Solribex.Presentation.View
{
    public sealed class SynchronizedCommand : ICommand, IDisposable
    {
        /// <summary>The behaviour of the constructors that take none: a second tap while running is refused.</summary>
        public const SynchronizationBehavior DefaultBehavior = SynchronizationBehavior.Discard;

        private readonly Func<object, Task> execute;
        private readonly bool continueOnCapturedContext;
        private readonly object gate = new object();
        private readonly Queue<(object Parameter, TaskCompletionSource<object> Done)> queue = new Queue<(object, TaskCompletionSource<object>)>();
        private int running;
        private bool disposed;

        public SynchronizedCommand(Func<Task> execute)
            : this(execute, DefaultBehavior) { }

        public SynchronizedCommand(Func<object, Task> execute)
            : this(execute, DefaultBehavior) { }

        public SynchronizedCommand(Action execute)
            : this(execute, DefaultBehavior) { }

        public SynchronizedCommand(Func<Task> execute, SynchronizationBehavior behavior, bool continueOnCapturedContext = true)
            : this(Wrap(execute), behavior, continueOnCapturedContext) { }

        public SynchronizedCommand(Action execute, SynchronizationBehavior behavior, bool continueOnCapturedContext = true)
            : this(Wrap(execute), behavior, continueOnCapturedContext) { }

        /// <param name="continueOnCapturedContext">
        /// true: the command's own work after an execution (releasing it, raising CanExecuteChanged, starting the next
        /// queued execution) resumes on the SynchronizationContext that was current when it was executed, the UI
        /// thread; false: it goes on wherever the action finished. Every call site in this code passes true.
        /// </param>
        public SynchronizedCommand(Func<object, Task> execute, SynchronizationBehavior behavior, bool continueOnCapturedContext = true)
        {
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
            Behavior = behavior;
            this.continueOnCapturedContext = continueOnCapturedContext;
        }

        /// <summary>
        /// Raised (on the executing context when there is one) when an execution started by <see cref="Execute"/>
        /// fails. With no handler, the error is thrown again: from Execute itself when the action failed before
        /// its first await, else on the captured SynchronizationContext (or the thread pool), as an async void would.
        /// </summary>
        public static event EventHandler<SynchronizedCommandErrorEventArgs> ExecutionFailed;

        public event EventHandler CanExecuteChanged;

        public SynchronizationBehavior Behavior { get; }

        public bool CanExecute(object parameter)
        {
            lock (gate) return !disposed && !(Behavior == SynchronizationBehavior.Block && running > 0);
        }

        /// <summary>Starts an execution and returns at once (see <see cref="ExecutionFailed"/> for errors).</summary>
        public void Execute(object parameter)
        {
            SynchronizationContext context = SynchronizationContext.Current;
            Task execution = ExecuteAsync(parameter);
            if (execution.IsCompleted)
            {
                if (execution.IsFaulted) Report(Unwrap(execution.Exception), parameter, context, synchronous: true);
                return;
            }
            execution.ContinueWith(t => Report(Unwrap(t.Exception), parameter, context, synchronous: false), CancellationToken.None,
                                   TaskContinuationOptions.OnlyOnFaulted | TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
        }

        /// <summary>
        /// Starts (or, by the behaviour, queues or refuses) an execution; the task ends when it has run, carrying its
        /// error. A refused execution, or one asked of a disposed command, ends at once without running.
        /// </summary>
        public Task ExecuteAsync(object parameter)
        {
            TaskCompletionSource<object> queued = null;
            bool started = false;
            lock (gate)
            {
                if (disposed) return Task.CompletedTask;
                if (running > 0 && Behavior != SynchronizationBehavior.Free)
                {
                    if (Behavior != SynchronizationBehavior.Enqueue) return Task.CompletedTask;
                    queued = new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);
                    queue.Enqueue((parameter, queued));
                }
                else
                {
                    started = running++ == 0;
                }
            }
            if (queued != null) return queued.Task;
            if (started && Behavior == SynchronizationBehavior.Block) RaiseCanExecuteChanged();
            return RunAsync(parameter);
        }

        /// <summary>Refuses every later execution and drops the queued ones (their tasks end cancelled).</summary>
        public void Dispose()
        {
            var dropped = new List<TaskCompletionSource<object>>();
            lock (gate)
            {
                if (disposed) return;
                disposed = true;
                while (queue.Count > 0) dropped.Add(queue.Dequeue().Done);
            }
            dropped.ForEach(d => d.TrySetCanceled());
            RaiseCanExecuteChanged();
        }

        private async Task RunAsync(object parameter)
        {
            try
            {
                await (execute(parameter) ?? Task.CompletedTask).ConfigureAwait(continueOnCapturedContext);
            }
            finally
            {
                Ended();
            }
        }

        private void Ended()
        {
            (object Parameter, TaskCompletionSource<object> Done) next = default;
            bool idle = false;
            lock (gate)
            {
                if (!disposed && queue.Count > 0) next = queue.Dequeue();
                else idle = --running == 0;
            }
            if (next.Done != null)
            {
                TaskCompletionSource<object> done = next.Done;
                RunAsync(next.Parameter).ContinueWith(t =>
                {
                    if (t.IsFaulted) done.TrySetException(t.Exception.InnerExceptions);
                    else if (t.IsCanceled) done.TrySetCanceled();
                    else done.TrySetResult(null);
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            else if (idle && Behavior == SynchronizationBehavior.Block)
            {
                RaiseCanExecuteChanged();
            }
        }

        private void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);

        private void Report(Exception error, object parameter, SynchronizationContext context, bool synchronous)
        {
            if (error is OperationCanceledException) return;
            EventHandler<SynchronizedCommandErrorEventArgs> handler = ExecutionFailed;
            if (handler != null)
            {
                var args = new SynchronizedCommandErrorEventArgs(error, parameter);
                if (synchronous || context == null) handler(this, args);
                else context.Post(_ => handler(this, args), null);
                return;
            }

            ExceptionDispatchInfo thrown = ExceptionDispatchInfo.Capture(error);
            if (synchronous) thrown.Throw();
            else if (context != null) context.Post(_ => thrown.Throw(), null);
            else ThreadPool.QueueUserWorkItem(_ => thrown.Throw());
        }

        private static Exception Unwrap(AggregateException error) =>
            error.InnerExceptions.Count == 1 ? error.InnerException : error;

        private static Func<object, Task> Wrap(Func<Task> execute)
        {
            if (execute == null) throw new ArgumentNullException(nameof(execute));
            return _ => execute();
        }

        private static Func<object, Task> Wrap(Action execute)
        {
            if (execute == null) throw new ArgumentNullException(nameof(execute));
            return _ =>
            {
                execute();
                return Task.CompletedTask;
            };
        }
    }

    public sealed class SynchronizedCommandErrorEventArgs : EventArgs
    {
        public SynchronizedCommandErrorEventArgs(Exception exception, object parameter)
        {
            Exception = exception;
            Parameter = parameter;
        }

        public Exception Exception { get; }

        public object Parameter { get; }
    }
}
