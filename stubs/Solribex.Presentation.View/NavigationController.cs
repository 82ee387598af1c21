// Stand-in for Solribex.Presentation.View (the maker's framework): shows a presenter (a Xamarin.Forms page), runs it, and takes it away when it finishes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Void = Solribex.Libraries.Common.Infrastructure.Void;

namespace Solribex.Presentation.View
{
    /// <summary>
    /// Navigation of the application's main page (Application.Current.MainPage): <see cref="PushAsync{TModel,TIn,TOut}"/>
    /// shows the presenter's page, runs the presenter with the input and, when its model has called Finish, removes the
    /// page and returns the result; a page that the NavigationPage pops (the back button) finishes its presenter. How a
    /// page is shown and removed is <see cref="ShowAsync"/> / <see cref="HideAsync"/>: override them (and register the
    /// subclass with WithAbstractions, so it also answers for NavigationController) to show some pages another way, e.g.
    /// popup pages.
    /// </summary>
    public class NavigationController
    {
        public NavigationController()
            : this(false)
        {
        }

        /// <param name="modal">true: every presenter is shown as a modal page; false: pushed onto the NavigationPage.</param>
        protected NavigationController(bool modal)
        {
            Modal = modal;
        }

        /// <summary>Whether every presenter is shown as a modal page (see XamarinFormsViewContainerBuilder).</summary>
        protected bool Modal { get; }

        /// <summary>Shows and runs a presenter that takes no input.</summary>
        public Task<TOut> PushAsync<TModel, TOut>(PresenterBase<TModel, Void, TOut> presenter) =>
            PushAsync<TModel, Void, TOut>(presenter, Void.Value);

        /// <summary>Shows <paramref name="presenter"/>, runs it with <paramref name="input"/>, removes it when it finishes.</summary>
        public async Task<TOut> PushAsync<TModel, TIn, TOut>(PresenterBase<TModel, TIn, TOut> presenter, TIn input)
        {
            Page page = AsPage(presenter);
            await ShowAsync(page).ConfigureAwait(true);
            // popped from outside (the back button): the presenter finishes, as if it had left by itself
            var pilha = page.Parent as NavigationPage;
            EventHandler<NavigationEventArgs> tirada = (s, e) =>
            {
                if (e.Page == page) presenter.Finish(typeof(TOut) == typeof(Void) ? (TOut)(object)Void.Value : default);
            };
            if (pilha != null) pilha.Popped += tirada;
            try
            {
                return await presenter.RunAsync(input, new PresentationExecutionContext(this, presenter)).ConfigureAwait(true);
            }
            finally
            {
                if (pilha != null) pilha.Popped -= tirada;
                await HideAsync(page).ConfigureAwait(true);
            }
        }

        /// <summary>
        /// Makes <paramref name="presenter"/> the application's main page (inside a NavigationPage unless modal, so later
        /// pushes stack on it) and runs it with <paramref name="input"/>; the page stays when the run ends.
        /// </summary>
        public Task<TOut> StartAsync<TModel, TIn, TOut>(PresenterBase<TModel, TIn, TOut> presenter, TIn input,
                                                        CancellationToken cancellationToken = default)
        {
            Page page = AsPage(presenter);
            Application application = Application.Current
                ?? throw new InvalidOperationException("There is no Application.Current: start the Xamarin.Forms application first.");
            application.MainPage = Modal ? page : new NavigationPage(page);
            return presenter.RunAsync(input, new PresentationExecutionContext(this, presenter), cancellationToken);
        }

        /// <summary>Puts <paramref name="page"/> on top: onto the NavigationPage's stack, or as a modal page.</summary>
        protected virtual Task ShowAsync(Page page)
        {
            Page main = MainPage();
            INavigation navigation = main.Navigation;
            if (!Modal && main is NavigationPage && navigation.ModalStack.Count == 0)
            {
                return navigation.PushAsync(page);
            }
            return navigation.PushModalAsync(page);
        }

        /// <summary>Takes <paramref name="page"/> away, wherever it is; nothing when it is already gone (e.g. popped by Back).</summary>
        protected virtual Task HideAsync(Page page)
        {
            INavigation navigation = MainPage().Navigation;
            IReadOnlyList<Page> modals = navigation.ModalStack;
            if (modals.Count > 0 && ReferenceEquals(modals[modals.Count - 1], page))
            {
                return navigation.PopModalAsync();
            }

            IReadOnlyList<Page> stack = navigation.NavigationStack;
            if (stack.Count > 1 && ReferenceEquals(stack[stack.Count - 1], page))
            {
                return navigation.PopAsync();
            }
            if (stack.Take(stack.Count - 1).Skip(1).Contains(page))
            {
                navigation.RemovePage(page);
            }
            return Task.CompletedTask;
        }

        private static Page MainPage() =>
            Application.Current?.MainPage
            ?? throw new InvalidOperationException("There is no Application.Current.MainPage to navigate from.");

        private static Page AsPage(PresenterHandle presenter)
        {
            if (presenter == null) throw new ArgumentNullException(nameof(presenter));
            return presenter as Page
                ?? throw new ArgumentException($"{presenter.GetType()} is not a Xamarin.Forms Page: it cannot be shown.", nameof(presenter));
        }
    }
}
