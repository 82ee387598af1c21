// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): the application, its main page and modal stack.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    public class Application : Element
    {
        static Application current;
        readonly List<Page> modalStack = new List<Page>();
        Page mainPage;

        public Application() => current = this;

        public static Application Current => current;

        /// <summary>The page on screen: setting it takes the old one off (Disappearing) and shows the new one (Appearing).</summary>
        public Page MainPage
        {
            get => mainPage;
            set
            {
                if (ReferenceEquals(mainPage, value)) return;
                var old = mainPage;
                if (old != null) { if (modalStack.Count == 0) old.SendDisappearing(); RemoveLogicalChild(old); }
                mainPage = value;
                OnPropertyChanged(nameof(MainPage));
                if (value == null) return;
                AddLogicalChild(value);
                if (modalStack.Count == 0) value.SendAppearing();
            }
        }

        /// <summary>Pages shown over the main page, the last on top.</summary>
        public IReadOnlyList<Page> ModalStack => modalStack;

        public event EventHandler QuitRequested;

        Page TopPage => modalStack.LastOrDefault() ?? mainPage;

        internal Task PushModal(Page page)
        {
            if (page == null) throw new ArgumentNullException(nameof(page));
            TopPage?.SendDisappearing();
            modalStack.Add(page);
            AddLogicalChild(page);
            page.SendAppearing();
            return Task.CompletedTask;
        }

        internal Task<Page> PopModal()
        {
            var page = modalStack.LastOrDefault();
            if (page == null) throw new InvalidOperationException("PopModalAsync failed because the ModalStack is empty");
            page.SendDisappearing();
            modalStack.RemoveAt(modalStack.Count - 1);
            RemoveLogicalChild(page);
            TopPage?.SendAppearing();
            return Task.FromResult(page);
        }

        protected virtual void OnStart() { }

        /// <summary>The host started the application.</summary>
        public void SendStart() => OnStart();

        /// <summary>Asks the host to end the application.</summary>
        public void Quit() => QuitRequested?.Invoke(this, EventArgs.Empty);
    }
}
