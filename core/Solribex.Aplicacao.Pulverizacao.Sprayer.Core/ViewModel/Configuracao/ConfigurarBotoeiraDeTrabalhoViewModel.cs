/*
 * Edits the work button box's type, address and sensor-reading inversion on copies held in this
 * view model. Carregar copies the three values from the BotoeiraDeTrabalho into bindable
 * properties, and Gravar writes them back and reports success. The Power command sits outside that
 * load/save cycle: it switches the ControladorPulverizador between Ligado and Desligado at once
 * and reads the mode back into AplicacaoLigada. The warning popup presenter is created once in the
 * constructor and reused each time its command runs.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp.Avisos;
using Solribex.Maquina.Controladores;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao
{
    /// <summary>
    /// A botoeira de trabalho: tipo, endereço e inversão da leitura do sensor (o ícone de informação abre
    /// AvisoInverterLeituraDoSensorPopUp junto a ele); Confirmar os grava. No "Teste", o botão Power liga e desliga a
    /// aplicação no aparelho como a botoeira faria.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class ConfigurarBotoeiraDeTrabalhoViewModel : ConfiguracaoViewModelBase
    {
        /// <summary>
        /// Holds the stored settings; in this class only Gravar writes to it.
        /// </summary>
        private readonly BotoeiraDeTrabalho botoeira;
        private readonly ControladorPulverizador controlador;

        public ConfigurarBotoeiraDeTrabalhoViewModel(BotoeiraDeTrabalho botoeira, ControladorPulverizador controlador,
            Factory<PresenterBase<AvisoInverterLeituraDoSensorPopUpViewModel, Void, Void>> fabricaAviso)
        {
            this.botoeira = botoeira;
            this.controlador = controlador;
            AvisoInverterLeituraDoSensorPopUp = fabricaAviso.Create();
            ComandoAvisoInverterLeituraDoSensorPopUp = new SynchronizedCommand(
                () => AbrirComEstado(AvisoInverterLeituraDoSensorPopUp, e => EstadoBtnAvisoInverterLeituraDoSensor = e), SynchronizationBehavior.Ignore, true);
            BtnConfiguracaoPower = new SynchronizedCommand(() =>
            {
                // Decides from AplicacaoLigada rather than from controlador.Modo, so any mode
                // other than Desligado counts as on and a tap turns it off; the next line then
                // takes whatever mode the controller now holds.
                controlador.Modo = AplicacaoLigada ? ModoDoComando.Desligado : ModoDoComando.Ligado;
                AplicacaoLigada = controlador.Modo != ModoDoComando.Desligado;
            }, SynchronizationBehavior.Ignore, true);
            // Runs after the commands are built, so the form opens with the stored values and
            // AplicacaoLigada matches the controller's current mode.
            Carregar();
        }

        public TipoDeBotoeira TipoDeBotoeiraSelecionada { get; set; }

        public object EnderecoSelecionado { get; set; }

        public IReadOnlyList<int> ListaDeEndereco => ConfiguracaoDeEnderecoViewModelBase.Modulos;

        public bool InverterLeituraDoSensor { get; set; }

        /// <summary>Se o aparelho está aplicando (o comando não está desligado).</summary>
        public bool AplicacaoLigada { get; private set; }

        public EstadosDoBotao EstadoBtnAvisoInverterLeituraDoSensor { get; private set; } = EstadosDoBotao.Normal;

        /// <summary>O popup do aviso, que a tela posiciona junto ao ícone tocado.</summary>
        public PresenterBase<AvisoInverterLeituraDoSensorPopUpViewModel, Void, Void> AvisoInverterLeituraDoSensorPopUp { get; }

        public SynchronizedCommand ComandoAvisoInverterLeituraDoSensorPopUp { get; }

        public SynchronizedCommand BtnConfiguracaoPower { get; }

        protected override void Carregar()
        {
            TipoDeBotoeiraSelecionada = botoeira.Tipo;
            EnderecoSelecionado = botoeira.Endereco;
            InverterLeituraDoSensor = botoeira.InverterLeituraDoSensor;
            AplicacaoLigada = controlador.Modo != ModoDoComando.Desligado;
        }

        protected override Task<bool> Gravar()
        {
            botoeira.Tipo = TipoDeBotoeiraSelecionada;
            // Unboxes the picker's value, so EnderecoSelecionado must hold a boxed int here; null
            // or any other type throws.
            botoeira.Endereco = (int)EnderecoSelecionado;
            botoeira.InverterLeituraDoSensor = InverterLeituraDoSensor;
            return Task.FromResult(true);
        }
    }
}
