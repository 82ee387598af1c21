// Stand-in for the maker's framework: WithSync(), awaiting a task back on the caller's context. It lives in namespace Solribex:
// ComandoPopUp finds it through `using Solribex;` alone, and GpsPopUp's TaskExtensions.WithSync(...) resolves to it (the
// enclosing namespace wins over System.Threading.Tasks.TaskExtensions).
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Solribex
{
    public static class TaskExtensions
    {
        /// <summary>
        /// Awaits <paramref name="task"/> and resumes on the synchronization context captured at the await (the UI
        /// thread when awaited from it), i.e. ConfigureAwait(true). Not awaited, it leaves the task running.
        /// </summary>
        public static ConfiguredTaskAwaitable WithSync(this Task task) => task.ConfigureAwait(true);

        /// <inheritdoc cref="WithSync(Task)"/>
        public static ConfiguredTaskAwaitable<T> WithSync<T>(this Task<T> task) => task.ConfigureAwait(true);
    }
}
