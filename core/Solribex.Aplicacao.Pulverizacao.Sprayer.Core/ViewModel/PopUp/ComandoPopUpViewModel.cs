/*
 * Builds the valve-command node menu from five buttons. Each is made by CriarComando, so while its
 * action runs the matching Estado* property reads Pressionado and the shared UILivre flag drops
 * presses on the other buttons. Four buttons hand their factory to the generic AbrirAsync, which
 * pushes the created screen with no input. The calibration test instead pushes its presenter with
 * SessaoUsuario as input, because that presenter takes the session. Every action finishes this
 * popup after starting the push and then waits on the pushed task, so the state returns to Normal
 * only when that task ends.
 */
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Acionamento;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Teste;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp
{
    /// <summary>
    /// O menu do nodo "Comando" (comando de válvulas) na configuração: teste de calibração, pulsos do fluxômetro, o
    /// submenu do sensor de pressão, acionamento manual e o submenu de configuração avançada. Roda com a sessão do usuário.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class ComandoPopUpViewModel : ModeloApresentacaoPopUp<SessaoUsuario>
    {
        /// <summary>
        /// The factories are used only inside the lambdas, and Create is called on each press, so a
        /// new screen instance is built every time a button runs.
        /// </summary>
        public ComandoPopUpViewModel(Factory<PresenterBase<SensorDePressaoPopUpViewModel, Void, Void>> fabricaSensorDePressaoPopUp,
                                     Factory<PresenterBase<ComandoAvancadoPopUpViewModel, Void, Void>> fabricaComandoAvancadoPopUp,
                                     Factory<PresenterBase<AcionamentoManualDoComandoViewModel, Void, Void>> fabricaAcionamentoManual,
                                     Factory<PresenterBase<TesteDeCalibracaoDoComandoInformacaoViewModel, SessaoUsuario, Void>> fabricaTesteDeCalibracao,
                                     Factory<PresenterBase<PulsosFluxometroDoComandoViewModel, Void, Void>> fabricaPulsosFluxometroDoComando)
        {
            // o teste abre pelas suas informações (TesteDeCalibracaoDoComandoInformacao), que o confirmam
            BtnTesteDeCalibracao = CriarComando(estado => EstadoTesteDeCalibracao = estado,
                () => AbrirAsync(navegacao => navegacao.PushAsync(fabricaTesteDeCalibracao.Create(), SessaoUsuario)));
            // Pulses, pressure sensor, manual drive and advanced menu take no input, so they go
            // through the factory overload of AbrirAsync.
            BtnPulsosDoFluxometro = CriarComando(estado => EstadoPulsosDoFluxometro = estado, () => AbrirAsync(fabricaPulsosFluxometroDoComando));
            BtnPopUpSensorDePressao = CriarComando(estado => EstadoSensorDePressao = estado, () => AbrirAsync(fabricaSensorDePressaoPopUp));
            BtnAcionamentoManual = CriarComando(estado => EstadoAcionamentoManual = estado, () => AbrirAsync(fabricaAcionamentoManual));
            BtnPopUpComandoAvancado = CriarComando(estado => EstadoConfiguracaoAvancada = estado, () => AbrirAsync(fabricaComandoAvancadoPopUp));
        }

        /// <summary>O usuário da sessão com que o menu foi aberto.</summary>
        public SessaoUsuario SessaoUsuario => Input;

        /// <summary>
        /// Each button writes only its own state property, through the callback given to
        /// CriarComando, so only the pressed item changes; all five start at Normal.
        /// </summary>
        public EstadosDoBotao EstadoTesteDeCalibracao { get; private set; } = EstadosDoBotao.Normal;

        public EstadosDoBotao EstadoPulsosDoFluxometro { get; private set; } = EstadosDoBotao.Normal;

        public EstadosDoBotao EstadoSensorDePressao { get; private set; } = EstadosDoBotao.Normal;

        public EstadosDoBotao EstadoAcionamentoManual { get; private set; } = EstadosDoBotao.Normal;

        public EstadosDoBotao EstadoConfiguracaoAvancada { get; private set; } = EstadosDoBotao.Normal;

        public SynchronizedCommand BtnTesteDeCalibracao { get; }
        public SynchronizedCommand BtnPulsosDoFluxometro { get; }
        public SynchronizedCommand BtnPopUpSensorDePressao { get; }
        public SynchronizedCommand BtnAcionamentoManual { get; }
        public SynchronizedCommand BtnPopUpComandoAvancado { get; }
    }
}
