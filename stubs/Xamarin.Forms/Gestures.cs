// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): gesture recognizers, and a way for a host to tap.
using System;
using System.Linq;
using System.Windows.Input;

namespace Xamarin.Forms
{
    public interface IGestureRecognizer : System.ComponentModel.INotifyPropertyChanged { }

    public class GestureRecognizer : Element, IGestureRecognizer { }

    public class TappedEventArgs : EventArgs
    {
        public TappedEventArgs(object parameter) => Parameter = parameter;
        public object Parameter { get; }
    }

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
            Tapped?.Invoke(sender, new TappedEventArgs(CommandParameter));
        }
    }

    public class SwipedEventArgs : EventArgs
    {
        public SwipedEventArgs(object parameter, SwipeDirection direction) { Parameter = parameter; Direction = direction; }
        public object Parameter { get; }
        public SwipeDirection Direction { get; }
    }

    public sealed class SwipeGestureRecognizer : GestureRecognizer
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(SwipeGestureRecognizer), null);
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(SwipeGestureRecognizer), null);
        public static readonly BindableProperty DirectionProperty = BindableProperty.Create(nameof(Direction), typeof(SwipeDirection), typeof(SwipeGestureRecognizer), default(SwipeDirection));
        public static readonly BindableProperty ThresholdProperty = BindableProperty.Create(nameof(Threshold), typeof(uint), typeof(SwipeGestureRecognizer), 100u);

        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
        public SwipeDirection Direction { get => (SwipeDirection)GetValue(DirectionProperty); set => SetValue(DirectionProperty, value); }
        public uint Threshold { get => (uint)GetValue(ThresholdProperty); set => SetValue(ThresholdProperty, value); }

        public event EventHandler<SwipedEventArgs> Swiped;

        public void SendSwiped(View sender, SwipeDirection direction)
        {
            if (Direction != 0 && !Direction.HasFlag(direction)) return;
            Gestures.Run(Command, CommandParameter);
            Swiped?.Invoke(sender, new SwipedEventArgs(CommandParameter, direction));
        }
    }

    public class PanUpdatedEventArgs : EventArgs
    {
        public PanUpdatedEventArgs(GestureStatus type, int gestureId, double totalx = 0, double totaly = 0)
        {
            StatusType = type; GestureId = gestureId; TotalX = totalx; TotalY = totaly;
        }
        public GestureStatus StatusType { get; }
        public int GestureId { get; }
        public double TotalX { get; }
        public double TotalY { get; }
    }

    public sealed class PanGestureRecognizer : GestureRecognizer
    {
        public static readonly BindableProperty TouchPointsProperty = BindableProperty.Create(nameof(TouchPoints), typeof(int), typeof(PanGestureRecognizer), 1);
        public int TouchPoints { get => (int)GetValue(TouchPointsProperty); set => SetValue(TouchPointsProperty, value); }
        public event EventHandler<PanUpdatedEventArgs> PanUpdated;
        public void SendPan(View sender, double totalX, double totalY, GestureStatus status, int gestureId = 0)
            => PanUpdated?.Invoke(sender, new PanUpdatedEventArgs(status, gestureId, totalX, totalY));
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

        /// <summary>Swipes the view in that direction (same rules as SendTap).</summary>
        public static bool SendSwipe(this View view, SwipeDirection direction)
        {
            if (view == null || !view.IsEnabledUpTheTree()) return false;
            var recognizers = view.GestureRecognizers.OfType<SwipeGestureRecognizer>().ToList();
            foreach (var recognizer in recognizers) recognizer.SendSwiped(view, direction);
            return recognizers.Count > 0;
        }
    }
}
