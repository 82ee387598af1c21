/*
 * Edits the flowmeter pulses-per-litre constant of a ConfiguracaoDoComando. Carregar copies it
 * into QuantidadeDePulsosFluxometro when the view model is built, and Gravar writes the edited
 * value back and reports success.
 */
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao
{
    /// <summary>Os pulsos por litro do fluxômetro do comando (a constante que CalcularPulsosFluxometroComando calcula).</summary>
    [AddINotifyPropertyChangedInterface]
    public class PulsosFluxometroDoComandoViewModel : ConfiguracaoViewModelBase
    {
        private readonly ConfiguracaoDoComando comando;

        public PulsosFluxometroDoComandoViewModel(ConfiguracaoDoComando comando)
        {
            this.comando = comando;
            Carregar();
        }

        public double QuantidadeDePulsosFluxometro { get; set; }

        protected override void Carregar() => QuantidadeDePulsosFluxometro = comando.PulsosPorLitroDoFluxometro;

        protected override Task<bool> Gravar()
        {
            // The model keeps its old value until this runs, so a Carregar after Gravar shows the
            // stored value again.
            comando.PulsosPorLitroDoFluxometro = QuantidadeDePulsosFluxometro;
            return Task.FromResult(true);
        }
    }
}
