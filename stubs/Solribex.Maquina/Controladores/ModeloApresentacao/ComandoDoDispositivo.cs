// Stand-in for the sprayer controller's models: the command the device models offer (an action, and when it can run).
using System;
using System.Windows.Input;

namespace Solribex.Maquina.Controladores.ModeloApresentacao
{
    public sealed class ComandoDoDispositivo : ICommand
    {
        private readonly Action<object> executar;
        private readonly Func<bool> podeExecutar;

        public ComandoDoDispositivo(Action<object> executar, Func<bool> podeExecutar = null)
        {
            this.executar = executar;
            this.podeExecutar = podeExecutar ?? (() => true);
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => podeExecutar();

        public void Execute(object parameter)
        {
            if (CanExecute(parameter)) executar(parameter);
        }

        /// <summary>Avisa que <see cref="CanExecute"/> pode ter mudado.</summary>
        public void AvisarMudanca() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }
}
