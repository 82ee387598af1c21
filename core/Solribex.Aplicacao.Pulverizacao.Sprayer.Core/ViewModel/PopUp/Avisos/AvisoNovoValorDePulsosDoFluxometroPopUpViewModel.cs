using System.Threading;
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp.Avisos
{
    /// <summary>
    /// Mostra o novo valor de pulsos do fluxômetro (a entrada) e pergunta se deve ser salvo: Confirmar o grava como os
    /// pulsos por litro do fluxômetro (o valor que PulsosFluxometroDoComando mostra); "Voltar" sai sem gravar.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class AvisoNovoValorDePulsosDoFluxometroPopUpViewModel : PresentationModelBase<int?, Void>
    {
        private readonly ConfiguracaoDoComando comando;

        public AvisoNovoValorDePulsosDoFluxometroPopUpViewModel(ConfiguracaoDoComando comando)
        {
            this.comando = comando;
            // Voltar finishes without touching the configuration. Confirmado keeps the false set
            // when the popup opened.
            BtnVoltar = new SynchronizedCommand(() => Finish(Void.Value), SynchronizationBehavior.Ignore, true);
            BtnConfirmar = new SynchronizedCommand(TaskBtnConfirmar, SynchronizationBehavior.Ignore, true);
        }

        public int? NovoValorDePulsosDoFluxometro { get; private set; }

        /// <summary>Se o novo valor foi gravado da última vez que o aviso foi aberto.</summary>
        public bool Confirmado { get; private set; }

        public SynchronizedCommand BtnVoltar { get; }

        public SynchronizedCommand BtnConfirmar { get; }

        /// <summary>
        /// Reset on every opening, so Confirmado never carries over a confirmation from an earlier
        /// opening.
        /// </summary>
        protected override Task OnRunAsync(int? input, CancellationToken cancellationToken)
        {
            NovoValorDePulsosDoFluxometro = input;
            Confirmado = false;
            return Task.CompletedTask;
        }

        private Task<bool> TaskBtnConfirmar()
        {
            // With a null input, Confirmar still closes the popup but writes nothing, and
            // Confirmado stays false.
            if (NovoValorDePulsosDoFluxometro is int novo)
            {
                comando.PulsosPorLitroDoFluxometro = novo;
                Confirmado = true;
            }
            return Finish(Void.Value);
        }
    }
}
