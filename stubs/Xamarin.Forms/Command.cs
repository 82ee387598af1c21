// Stand-in for Xamarin.Forms (written from how this code calls it, no renderer): commands.
using System;
using System.Windows.Input;

namespace Xamarin.Forms
{
    public class Command : ICommand
    {
        readonly Action<object> execute;

        public Command(Action<object> execute) => this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
        public Command(Action execute) : this(execute == null ? (Action<object>)null : o => execute()) { }

        public event EventHandler CanExecuteChanged;
        /// <summary>A command made without a condition can always run.</summary>
        public bool CanExecute(object parameter) => true;
        public void Execute(object parameter) => execute(parameter);
    }

    public sealed class Command<T> : Command
    {
        public Command(Action<T> execute) : base(o => execute(Cast(o))) { }

        static T Cast(object o) => o == null ? default : (T)o;
    }
}
