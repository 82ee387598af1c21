// Stand-in for Solribex.Presentation.View (the maker's framework): the SynchronizationContext that the container hands
// to the pages that ask for one: the UI thread's, the context current when it is first asked for (pages are made on
// the UI thread). With none current (tests), work goes to the thread pool.
using System.Threading;

namespace Solribex.Presentation.View.XamarinForms.DependencyInversion
{
    public sealed class ContextoDaInterface : SynchronizationContext
    {
        private readonly SynchronizationContext contexto = Current;

        public override void Post(SendOrPostCallback d, object state)
        {
            if (contexto == null) base.Post(d, state);
            else contexto.Post(d, state);
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (contexto == null) base.Send(d, state);
            else contexto.Send(d, state);
        }
    }
}
