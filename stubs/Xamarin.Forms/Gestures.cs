// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): gesture recognizers, and a way for a host to tap.
using System;
using System.Linq;
using System.Windows.Input;

namespace Xamarin.Forms
{
    public interface IGestureRecognizer : System.ComponentModel.INotifyPropertyChanged { }

    public class GestureRecognizer : Element, IGestureRecognizer { }

    public sealed class TapGestureRecognizer : GestureRecognizer
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(TapGestureRecognizer), null);
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(TapGestureRecognizer), null);
        public static readonly BindableProperty NumberOfTapsRequiredProperty = BindableProperty.Create(nameof(NumberOfTapsRequired), typeof(int), typeof(TapGestureRecognizer), 1);

        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
        public int NumberOfTapsRequired { get => (int)GetValue(NumberOfTapsRequiredProperty); set => SetValue(NumberOfTapsRequiredProperty, value); }

        public event EventHandler Tapped;

        /// <summary>What the platform does on a tap of the view: the Command with its parameter (when it can run), then Tapped.</summary>
        public void SendTapped(View sender)
        {
            Gestures.Run(Command, CommandParameter);
            Tapped?.Invoke(sender, EventArgs.Empty);
        }
    }

    internal static class Gestures
    {
        public static void Run(ICommand command, object parameter)
        {
            if (command != null && command.CanExecute(parameter)) command.Execute(parameter);
        }
    }

    public static class VisualElementExtensions
    {
        /// <summary>Taps the view as a finger would: every TapGestureRecognizer that wants this many taps runs. Nothing happens
        /// when the view or one of its parents is disabled. Returns whether a recognizer ran.</summary>
        public static bool SendTap(this View view, int taps = 1)
        {
            if (view == null || !view.IsEnabledUpTheTree()) return false;
            var recognizers = view.GestureRecognizers.OfType<TapGestureRecognizer>().Where(t => t.NumberOfTapsRequired == taps).ToList();
            foreach (var recognizer in recognizers) recognizer.SendTapped(view);
            return recognizers.Count > 0;
        }
    }
}
