// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): pages and navigation stacks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    /// <summary>
    /// This is only part of the Xamarin.Forms INavigation: InsertPageBefore, PopToRootAsync and the
    /// overloads that take an animated flag are not in this stub's interface.
    /// </summary>
    public interface INavigation
    {
        IReadOnlyList<Page> NavigationStack { get; }
        IReadOnlyList<Page> ModalStack { get; }
        Task<Page> PopAsync();
        Task<Page> PopModalAsync();
        Task PushAsync(Page page);
        Task PushModalAsync(Page page);
        void RemovePage(Page page);
    }

    public class NavigationEventArgs : EventArgs
    {
        public NavigationEventArgs(Page page) => Page = page ?? throw new ArgumentNullException(nameof(page));
        public Page Page { get; }
    }

    public class Page : VisualElement
    {
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(Page), null);
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(Page), default(Thickness));

        bool appeared;

        public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
        public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }

        /// <summary>Whether the page is on screen now (between Appearing and Disappearing).</summary>
        public bool IsAppeared => appeared;

        protected virtual void OnAppearing() { }
        protected virtual void OnDisappearing() { }
        protected virtual bool OnBackButtonPressed() => false;

        /// <summary>The page comes on screen: OnAppearing (once until it disappears).</summary>
        public virtual void SendAppearing()
        {
            if (appeared) return;
            appeared = true;
            OnAppearing();
        }

        public virtual void SendDisappearing()
        {
            if (!appeared) return;
            appeared = false;
            OnDisappearing();
        }

        /// <summary>The device's back button: true when the page handled it.</summary>
        public bool SendBackButtonPressed() => OnBackButtonPressed();

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            var p = Padding;
            foreach (var child in LogicalChildren.OfType<VisualElement>())
                Xamarin.Forms.Layout.LayoutChildIntoBoundingRegion(child, new Rectangle(p.Left, p.Top, Math.Max(0, width - p.HorizontalThickness), Math.Max(0, height - p.VerticalThickness)));
        }

        public void ForceLayout() { if (Width >= 0) OnSizeAllocated(Width, Height); }
    }

    [ContentProperty(nameof(Content))]
    public class ContentPage : Page
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(ContentPage), null,
            propertyChanged: (b, o, n) => { var p = (ContentPage)b; p.RemoveLogicalChild(o as Element); p.AddLogicalChild(n as Element); });

        public View Content { get => (View)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
    }

    public class NavigationPage : Page
    {
        public static readonly BindableProperty HasNavigationBarProperty = BindableProperty.CreateAttached("HasNavigationBar", typeof(bool), typeof(NavigationPage), true);
        static readonly BindablePropertyKey CurrentPagePropertyKey = BindableProperty.CreateReadOnly(nameof(CurrentPage), typeof(Page), typeof(NavigationPage), null);
        public static readonly BindableProperty CurrentPageProperty = CurrentPagePropertyKey.BindableProperty;

        readonly List<Page> stack = new List<Page>();

        public NavigationPage(Page root) => Push(root);

        public static void SetHasNavigationBar(BindableObject page, bool value) => page.SetValue(HasNavigationBarProperty, value);

        public Page CurrentPage => (Page)GetValue(CurrentPageProperty);
        public IReadOnlyList<Page> Pages => stack;

        public event EventHandler<NavigationEventArgs> Pushed;
        public event EventHandler<NavigationEventArgs> Popped;

        /// <summary>
        /// The animated flag is ignored here. The page is on the stack, and Appearing and Pushed
        /// have already run, by the time the completed task is returned.
        /// </summary>
        public Task PushAsync(Page page, bool animated)
        {
            var previous = CurrentPage;
            Push(page);
            if (IsAppeared) { previous?.SendDisappearing(); page.SendAppearing(); }
            Pushed?.Invoke(this, new NavigationEventArgs(page));
            return Task.CompletedTask;
        }

        void Push(Page page)
        {
            if (page == null) throw new ArgumentNullException(nameof(page));
            if (stack.Contains(page)) throw new InvalidOperationException("Page must not already be in the navigation stack");
            stack.Add(page);
            AddLogicalChild(page);
            SetValue(CurrentPagePropertyKey, page);
        }

        public Task<Page> PopAsync() => PopAsync(true);

        public Task<Page> PopAsync(bool animated)
        {
            if (stack.Count <= 1) return Task.FromResult<Page>(null);
            var page = stack[stack.Count - 1];
            Remove(page);
            if (IsAppeared) { page.SendDisappearing(); CurrentPage.SendAppearing(); }
            Popped?.Invoke(this, new NavigationEventArgs(page));
            return Task.FromResult(page);
        }

        /// <summary>
        /// Removing the only page leaves an empty stack and a null CurrentPage in this stub,
        /// whereas Xamarin.Forms throws InvalidOperationException when the root page is also the
        /// displayed page.
        /// </summary>
        internal void RemovePage(Page page)
        {
            if (!stack.Contains(page)) throw new ArgumentException("Page to remove must be contained on this Navigation Page", nameof(page));
            bool wasCurrent = page == CurrentPage;
            Remove(page);
            if (wasCurrent && IsAppeared) { page.SendDisappearing(); CurrentPage?.SendAppearing(); }
        }

        void Remove(Page page)
        {
            stack.Remove(page);
            RemoveLogicalChild(page);
            SetValue(CurrentPagePropertyKey, stack.LastOrDefault());
        }

        public override void SendAppearing()
        {
            base.SendAppearing();
            CurrentPage?.SendAppearing();
        }

        public override void SendDisappearing()
        {
            CurrentPage?.SendDisappearing();
            base.SendDisappearing();
        }

        /// <summary>Back: the current page may handle it; otherwise one page is popped (false on the root page).</summary>
        protected override bool OnBackButtonPressed()
        {
            if (CurrentPage != null && CurrentPage.SendBackButtonPressed()) return true;
            if (stack.Count <= 1) return false;
            PopAsync();
            return true;
        }
    }

    /// <summary>The Navigation of an element: the nearest NavigationPage above it for the stack, the application for modals.</summary>
    internal sealed class NavigationProxy : INavigation
    {
        readonly VisualElement owner;
        public NavigationProxy(VisualElement owner) => this.owner = owner;

        NavigationPage NavigationPage
        {
            get
            {
                for (Element e = owner; e != null; e = e.Parent)
                    if (e is NavigationPage n) return n;
                var app = App;
                return app?.ModalStack.LastOrDefault() as NavigationPage ?? app?.MainPage as NavigationPage;
            }
        }

        Application App
        {
            get
            {
                for (Element e = owner; e != null; e = e.Parent)
                    if (e is Application a) return a;
                return Application.Current;
            }
        }

        NavigationPage Required => NavigationPage ?? throw new InvalidOperationException("PushAsync is not supported globally, please use a NavigationPage.");

        public IReadOnlyList<Page> NavigationStack => NavigationPage?.Pages ?? new Page[0];
        public IReadOnlyList<Page> ModalStack => App?.ModalStack ?? new Page[0];
        public Task<Page> PopAsync() => PopAsync(true);
        public Task<Page> PopAsync(bool animated) => Required.PopAsync(animated);
        public Task<Page> PopModalAsync() => PopModalAsync(true);
        public Task<Page> PopModalAsync(bool animated) => (App ?? throw new InvalidOperationException("No application")).PopModal();
        public Task PushAsync(Page page) => PushAsync(page, true);
        public Task PushAsync(Page page, bool animated) => Required.PushAsync(page, animated);
        public Task PushModalAsync(Page page) => PushModalAsync(page, true);
        /// <summary>
        /// The animated flag is ignored here and in PopModalAsync: the modal page is shown or
        /// removed at once, and the task is already completed.
        /// </summary>
        public Task PushModalAsync(Page page, bool animated) => (App ?? throw new InvalidOperationException("No application")).PushModal(page);
        public void RemovePage(Page page) => Required.RemovePage(page);
    }
}
