// Stand-in for Solribex.Presentation.View (the maker's framework): makes (resolves) a T from the container on request.
using System;

namespace Solribex.Presentation.View
{
    /// <summary>
    /// Resolves <typeparamref name="T"/> from the container when <see cref="Create"/> is called (not when the factory is
    /// injected), so a screen can ask for the screens it opens without building them up front. Registered as the open
    /// generic Factory&lt;&gt; by XamarinFormsViewContainerBuilder; T is made as it is registered (a singleton stays one).
    /// </summary>
    public sealed class Factory<T>
    {
        private readonly IServiceProvider services;

        public Factory(IServiceProvider services)
        {
            this.services = services ?? throw new ArgumentNullException(nameof(services));
        }

        public T Create()
        {
            object made = services.GetService(typeof(T));
            if (made == null)
            {
                throw new InvalidOperationException($"Nothing is registered in the container for {typeof(T)}.");
            }
            return (T)made;
        }
    }
}
