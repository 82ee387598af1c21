// The host's main thread: work that the app posts back to the UI thread (continuations of its awaits) waits here
// and runs when the host pumps it, after each command, as a device's main loop would.
using System.Collections.Concurrent;
using System.Threading;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Host
{
    public sealed class LacoPrincipal : SynchronizationContext
    {
        private readonly BlockingCollection<(SendOrPostCallback, object)> fila = new BlockingCollection<(SendOrPostCallback, object)>();

        public override void Post(SendOrPostCallback d, object state) => fila.Add((d, state));

        public override void Send(SendOrPostCallback d, object state) => d(state);

        /// <summary>Runs what was posted until nothing more arrives for a moment (work on other threads may post more).</summary>
        public void Esvaziar()
        {
            while (fila.TryTake(out var item, 100)) item.Item1(item.Item2);
        }
    }
}
