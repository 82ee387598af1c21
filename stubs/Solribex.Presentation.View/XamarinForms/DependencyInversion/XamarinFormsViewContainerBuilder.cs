// Stand-in for Solribex.Presentation.View (the maker's framework): registers the framework's own services in the container.
using System.Collections.Generic;
using Solribex.Infraestrutura.Dependency;

namespace Solribex.Presentation.View.XamarinForms.DependencyInversion
{
    /// <summary>Registers NavigationController (singleton; the popup-aware PopupNavigationController), the open generic Factory&lt;&gt;, MessageDialog and the UI's SynchronizationContext.</summary>
    public class XamarinFormsViewContainerBuilder : ImmutableContainerBuilder
    {
        /// <param name="modal">
        /// true: the NavigationController shows every presenter as a modal page (PushModalAsync);
        /// false (what SprayerContainerBuilder passes): it pushes them onto the main NavigationPage's stack.
        /// </param>
        public XamarinFormsViewContainerBuilder(bool modal)
            : base(GetRegistrations(modal))
        {
        }

        private static IEnumerable<ContainerRegistration> GetRegistrations(bool modal)
        {
            yield return modal ? CreateSingleton<ModalNavigationController>().WithAbstractions() : CreateSingleton<PopupNavigationController>().WithAbstractions();
            yield return CreateSingleton(typeof(Factory<>));
            yield return CreateSingleton<MessageDialog>();
            yield return CreateSingleton<ContextoDaInterface>().As<System.Threading.SynchronizationContext>();
        }

        private sealed class ModalNavigationController : PopupNavigationController
        {
            public ModalNavigationController()
                : base(true)
            {
            }
        }
    }
}
