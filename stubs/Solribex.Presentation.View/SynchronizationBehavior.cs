// Stand-in for Solribex.Presentation.View (the maker's framework): what a SynchronizedCommand does with a new execution while one runs.
namespace Solribex.Presentation.View
{
    public enum SynchronizationBehavior
    {
        /// <summary>Starts it too: executions may overlap.</summary>
        Free,

        /// <summary>Queues it; queued executions run one after another, in order, after the running one.</summary>
        Enqueue,

        /// <summary>Refuses it, and CanExecute is false (CanExecuteChanged raised) while an execution runs.</summary>
        Block,

        /// <summary>Refuses it (CanExecute stays true).</summary>
        Discard,

        /// <summary>Refuses it (CanExecute stays true); same as Discard.</summary>
        Skip,

        /// <summary>Refuses it (CanExecute stays true); same as Discard.</summary>
        Ignore,
    }
}
