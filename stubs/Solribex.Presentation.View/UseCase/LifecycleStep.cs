// Stand-in for Solribex.Presentation.View.UseCase (the maker's framework): a step that runs with an input until it is finished with a result.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Solribex.Presentation.View.UseCase
{
    public interface LifecycleStep<TIn, TOut>
    {
        /// <summary>Starts a run with <paramref name="input"/>; the task ends when the run is finished (Finish / FinishWithError).</summary>
        Task<TOut> RunAsync(TIn input, PresentationExecutionContext context, CancellationToken cancellationToken = default);

        /// <summary>Ends the current run with <paramref name="result"/>; false when no run was going on.</summary>
        Task<bool> Finish(TOut result);

        /// <summary>Ends the current run with <paramref name="exception"/>; false when no run was going on.</summary>
        Task<bool> FinishWithError(Exception exception);
    }
}
