// Stand-in for Solribex.Presentation.View.UseCase (the maker's framework): the base of a presentation model (ViewModel) run as a step.
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace Solribex.Presentation.View.UseCase
{
    /// <summary>
    /// A model that is run with an input and ends when it calls <see cref="Finish"/> (or <see cref="FinishWithError"/>).
    /// Each <see cref="RunAsync"/> starts a new run; a run cannot start while another is going on.
    /// Raises PropertyChanged through <see cref="OnPropertyChanged"/>, the method PropertyChanged.Fody calls from the
    /// setters it weaves into derived models.
    /// </summary>
    public abstract class PresentationModelBase<TIn, TOut> : LifecycleStep<TIn, TOut>, IDisposable, INotifyPropertyChanged
    {
        private readonly object gate = new object();
        private TaskCompletionSource<TOut> run;
        private CancellationTokenRegistration cancellation;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The input of the current (or last) run.</summary>
        public TIn Input { get; private set; }

        /// <summary>The context of the current (or last) run; null before the first.</summary>
        public PresentationExecutionContext Context { get; private set; }

        public bool IsRunning
        {
            get { lock (gate) return run != null && !run.Task.IsCompleted; }
        }

        public Task<TOut> RunAsync(TIn input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            var current = new TaskCompletionSource<TOut>(TaskCreationOptions.RunContinuationsAsynchronously);
            lock (gate)
            {
                if (run != null && !run.Task.IsCompleted)
                {
                    throw new InvalidOperationException($"{GetType().Name} is already running; finish it before running it again.");
                }
                run = current;
                cancellation.Dispose();
                cancellation = cancellationToken.Register(() => current.TrySetCanceled(cancellationToken));
            }
            Input = input;
            Context = context;
            OnPropertyChanged(nameof(Input));
            OnPropertyChanged(nameof(Context));
            OnPropertyChanged(nameof(IsRunning));
            current.Task.ContinueWith(_ => OnPropertyChanged(nameof(IsRunning)), CancellationToken.None,
                                      TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);

            Task started;
            try
            {
                started = OnRunAsync(input, cancellationToken) ?? Task.CompletedTask;
            }
            catch (Exception e)
            {
                started = Task.FromException(e);
            }
            started.ContinueWith(t =>
            {
                if (t.IsFaulted) current.TrySetException(t.Exception.InnerExceptions);
                else if (t.IsCanceled) current.TrySetCanceled();
            }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);

            return current.Task;
        }

        public Task<bool> Finish(TOut result) => Task.FromResult(Current()?.TrySetResult(result) ?? false);

        public Task<bool> FinishWithError(Exception exception)
        {
            if (exception == null) throw new ArgumentNullException(nameof(exception));
            return Task.FromResult(Current()?.TrySetException(exception) ?? false);
        }

        /// <summary>Leaving by the back button (or a tap outside a popup): finishes the run with <paramref name="result"/>.</summary>
        public virtual Task<bool> VoltarComBackButtonPressAsync(TOut result) => Finish(result);

        /// <summary>Called at the start of each run, on the caller's thread; a fault in it ends the run with that error.</summary>
        protected virtual Task OnRunAsync(TIn input, CancellationToken cancellationToken) => Task.CompletedTask;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        /// <summary>Ends a run still going on as cancelled.</summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Current()?.TrySetCanceled();
                lock (gate) cancellation.Dispose();
            }
        }

        private TaskCompletionSource<TOut> Current()
        {
            lock (gate) return run;
        }
    }
}
