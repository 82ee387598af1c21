/*
 * Lets a settings screen edit the two error-band thresholds held by a ConfiguracaoDoComando:
 * Carregar copies them into the bindable properties, the user edits those, and Gravar copies them
 * back into the same model object. Nothing reaches the model until Gravar runs.
 */
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao
{
    /// <summary>A faixa de erro da dose: abaixo de quanto o erro não é mostrado na tela e não é registrado na telemetria.</summary>
    [AddINotifyPropertyChangedInterface]
    public class FaixaDeErroDoComandoViewModel : ConfiguracaoViewModelBase
    {
        private readonly ConfiguracaoDoComando comando;

        public FaixaDeErroDoComandoViewModel(ConfiguracaoDoComando comando)
        {
            this.comando = comando;
            // Runs after the field is set because Carregar reads comando; in the other order it
            // would throw a NullReferenceException.
            Carregar();
        }

        public double ParaNaoMostrarNaTela { get; set; }

        public double ParaNaoRegistrarNaTelemetria { get; set; }

        protected override void Carregar()
        {
            ParaNaoMostrarNaTela = comando.FaixaDeErroParaNaoMostrarNaTela;
            ParaNaoRegistrarNaTelemetria = comando.FaixaDeErroParaNaoRegistrarNaTelemetria;
        }

        protected override Task<bool> Gravar()
        {
            comando.FaixaDeErroParaNaoMostrarNaTela = ParaNaoMostrarNaTela;
            comando.FaixaDeErroParaNaoRegistrarNaTelemetria = ParaNaoRegistrarNaTelemetria;
            // Completes at once with true, since writing two properties has no failure path here.
            return Task.FromResult(true);
        }
    }
}
