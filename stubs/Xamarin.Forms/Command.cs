// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): commands.
using System;
using System.Windows.Input;

namespace Xamarin.Forms
{
    public class Command : ICommand
    {
        readonly Action<object> execute;
        readonly Func<object, bool> canExecute;

        public Command(Action<object> execute) => this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
        public Command(Action execute) : this(execute == null ? (Action<object>)null : o => execute()) { }
        public Command(Action<object> execute, Func<object, bool> canExecute) : this(execute)
            => this.canExecute = canExecute ?? throw new ArgumentNullException(nameof(canExecute));
        public Command(Action execute, Func<bool> canExecute)
            : this(execute == null ? (Action<object>)null : o => execute(), canExecute == null ? (Func<object, bool>)null : o => canExecute()) { }

        public event EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) => canExecute == null || canExecute(parameter);
        public void Execute(object parameter) => execute(parameter);
        public void ChangeCanExecute() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }

    public sealed class Command<T> : Command
    {
        public Command(Action<T> execute) : base(o => execute(Cast(o))) { }
        public Command(Action<T> execute, Func<T, bool> canExecute) : base(o => execute(Cast(o)), o => IsValid(o) && canExecute(Cast(o))) { }

        static bool IsValid(object o) => o is T || (o == null && (!typeof(T).IsValueType || Nullable.GetUnderlyingType(typeof(T)) != null));
        static T Cast(object o) => o == null ? default : (T)o;
    }
}
