using PropertyChanged;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp.Avisos
{
    /// <summary>
    /// O aviso de que o volume coletado por bico não foi informado: "Voltar" (o comando que o XAML chama
    /// CalcularPulsosFluxometroComandoViewModel) volta ao cálculo para informá-lo; Confirmar continua mesmo assim.
    /// Quem o abriu lê <see cref="Confirmado"/> quando ele sai.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class AvisoVolumeColetadoNaoInformadoPopUpViewModel : PresentationModelBase<Void, Void>
    {
        public AvisoVolumeColetadoNaoInformadoPopUpViewModel()
        {
            CalcularPulsosFluxometroComandoViewModel = new SynchronizedCommand(() => Sair(false), SynchronizationBehavior.Ignore, true);
            BtnConfirmar = new SynchronizedCommand(() => Sair(true), SynchronizationBehavior.Ignore, true);
        }

        /// <summary>Se o usuário confirmou da última vez que o aviso foi aberto.</summary>
        public bool Confirmado { get; private set; }

        /// <summary>"Voltar": volta à tela do cálculo dos pulsos sem continuar.</summary>
        public SynchronizedCommand CalcularPulsosFluxometroComandoViewModel { get; }

        public SynchronizedCommand BtnConfirmar { get; }

        protected override System.Threading.Tasks.Task OnRunAsync(Void input, System.Threading.CancellationToken cancellationToken)
        {
            Confirmado = false;
            return base.OnRunAsync(input, cancellationToken);
        }

        private System.Threading.Tasks.Task<bool> Sair(bool confirmado)
        {
            Confirmado = confirmado;
            return Finish(Void.Value);
        }
    }
}
