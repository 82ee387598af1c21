// Stand-in for Rg.Plugins.Popup: a page shown over the current page (on PopupNavigation's stack), closed by a tap on its background.
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Interfaces.Animations;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    /// <summary>
    /// A ContentPage that PopupNavigation shows on top of the application's page. Its Content is the popup itself; the
    /// rest of the page is the (dimmed) background, and a tap there (<see cref="SendBackgroundClick"/>) closes the popup
    /// unless the page handles it in <see cref="OnBackgroundClicked"/>.
    /// </summary>
    public class PopupPage : ContentPage
    {
        public static readonly BindableProperty AnimationProperty =
            BindableProperty.Create(nameof(Animation), typeof(IPopupAnimation), typeof(PopupPage), null);

        public static readonly BindableProperty CloseWhenBackgroundIsClickedProperty =
            BindableProperty.Create(nameof(CloseWhenBackgroundIsClicked), typeof(bool), typeof(PopupPage), true);

        public static readonly BindableProperty BackgroundClickedCommandProperty =
            BindableProperty.Create(nameof(BackgroundClickedCommand), typeof(ICommand), typeof(PopupPage), null);

        public static readonly BindableProperty BackgroundClickedCommandParameterProperty =
            BindableProperty.Create(nameof(BackgroundClickedCommandParameter), typeof(object), typeof(PopupPage), null);

        public PopupPage()
        {
            BackgroundColor = Color.FromHex("#80000000");
            Animation = new ScaleAnimation();
        }

        public IPopupAnimation Animation
        {
            get => (IPopupAnimation)GetValue(AnimationProperty);
            set => SetValue(AnimationProperty, value);
        }

        public bool CloseWhenBackgroundIsClicked
        {
            get => (bool)GetValue(CloseWhenBackgroundIsClickedProperty);
            set => SetValue(CloseWhenBackgroundIsClickedProperty, value);
        }

        public ICommand BackgroundClickedCommand
        {
            get => (ICommand)GetValue(BackgroundClickedCommandProperty);
            set => SetValue(BackgroundClickedCommandProperty, value);
        }

        public object BackgroundClickedCommandParameter
        {
            get => GetValue(BackgroundClickedCommandParameterProperty);
            set => SetValue(BackgroundClickedCommandParameterProperty, value);
        }

        /// <summary>
        /// A tap on the background. True: the page handled it itself (and closes itself if it wants to); false: it is
        /// closed when <see cref="CloseWhenBackgroundIsClicked"/>.
        /// </summary>
        protected virtual bool OnBackgroundClicked() => false;

        /// <summary>
        /// What the platform does on a tap outside the content: runs BackgroundClickedCommand,
        /// asks <see cref="OnBackgroundClicked"/> and, when the page did not handle it and
        /// <see cref="CloseWhenBackgroundIsClicked"/>, takes the popup off the stack.
        /// </summary>
        public async Task SendBackgroundClick()
        {
            ICommand command = BackgroundClickedCommand;
            object parameter = BackgroundClickedCommandParameter;
            if (command != null && command.CanExecute(parameter))
            {
                command.Execute(parameter);
            }

            // In Rg.Plugins.Popup, OnBackgroundClicked returns CloseWhenBackgroundIsClicked and
            // true closes the page. In this stub, true means handled, and the page stays open.
            bool handled = OnBackgroundClicked();
            if (!handled && CloseWhenBackgroundIsClicked && PopupNavigation.Instance.PopupStack.Contains(this))
            {
                await PopupNavigation.Instance.RemovePageAsync(this).ConfigureAwait(true);
            }
        }
    }
}
