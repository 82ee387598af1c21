/*
 * Lets the user edit the reading range of the pressure sensor in a ConfiguracaoDoComando and opens
 * the sensor address screen from a button. That button shows Pressionado while the address screen
 * is open. On Confirmar, Gravar first writes the range, then pushes the pressure sensor warning
 * popup and waits for it. Only after Gravar returns true does the base Confirmar finish this
 * screen.
 */
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp.Avisos;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao
{
    /// <summary>
    /// O sensor de pressão: a faixa de leitura e o "Configurar" do endereço da eletrônica (abre
    /// ConfiguracaoEnderecoSensorDePressao). Confirmar grava a faixa e pergunta (AvisoSensorDePressaoPopUp) se o sensor
    /// configurado deve ser zerado; depois sai.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class ConfiguracaoSensorPressaoViewModel : ConfiguracaoViewModelBase
    {
        private readonly ConfiguracaoDoComando comando;
        /// <summary>
        /// Gravar calls Create on each confirm, so each confirm opens a new popup instance.
        /// </summary>
        private readonly Factory<PresenterBase<AvisoSensorDePressaoPopUpViewModel, Void, Void>> fabricaAvisoSensorDePressao;

        public ConfiguracaoSensorPressaoViewModel(ConfiguracaoDoComando comando,
            Factory<PresenterBase<ConfiguracaoEnderecoSensorDePressaoViewModel, Void, Void>> fabricaEndereco,
            Factory<PresenterBase<AvisoSensorDePressaoPopUpViewModel, Void, Void>> fabricaAvisoSensorDePressao)
        {
            this.comando = comando;
            this.fabricaAvisoSensorDePressao = fabricaAvisoSensorDePressao;
            // AbrirComEstado sets the button to Pressionado, pushes the address screen, and
            // restores Normal in a finally block, so the state is reset even if the push throws.
            BtnEnderecoDaEletronica = new SynchronizedCommand(() => AbrirComEstado(fabricaEndereco.Create(), e => EstadoBtnEnderecoDaEletronica = e),
                SynchronizationBehavior.Ignore, true);
            Carregar();
        }

        /// <summary>Faixa de leitura do sensor (bar).</summary>
        public double FaixaLeituraDoSensor { get; set; }

        /// <summary>
        /// Changed only through the callback passed to AbrirComEstado; the private setter keeps the
        /// view from writing it.
        /// </summary>
        public EstadosDoBotao EstadoBtnEnderecoDaEletronica { get; private set; } = EstadosDoBotao.Normal;

        public SynchronizedCommand BtnEnderecoDaEletronica { get; }

        protected override void Carregar() => FaixaLeituraDoSensor = comando.FaixaLeituraDoSensorDePressao;

        protected override async Task<bool> Gravar()
        {
            comando.FaixaLeituraDoSensorDePressao = FaixaLeituraDoSensor;
            // The range is saved before the popup opens, so it stays written however the popup is
            // closed; ConfigureAwait(true) resumes on the captured context that the UI bindings
            // rely on.
            await Context.NavigationController.PushAsync(fabricaAvisoSensorDePressao.Create()).ConfigureAwait(true);
            return true;
        }
    }
}
