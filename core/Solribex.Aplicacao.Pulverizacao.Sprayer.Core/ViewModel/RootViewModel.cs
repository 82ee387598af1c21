/*
 * Drives the main screen. The left-bar commands switch the central screen through Exibir, which
 * sets Estado, CaminhoCompleto and Titulo together, and FechaAplicativo finishes this presenter.
 * The factory constructor builds the ten node popups once, keeps them in object properties and
 * pushes nine of them on Root's navigation when their buttons are pressed; the command popup
 * receives the session. When run as a simulation, Root copies the configured simulation speed to
 * the sprayer controller and keeps it in step with later changes.
 */
using System;
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Atuadores;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp;
using Solribex.Maquina.Controladores;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel
{
    /// <summary>
    /// A tela principal: a barra esquerda troca a tela central (Configuração, Operação, Navegação) e o toque duplo em
    /// Sair encerra o aplicativo. Roda com a sessão do usuário e se é uma simulação.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class RootViewModel : PresentationModelBase<(SessaoUsuario SessaoUsuario, bool Simulacao), Void>
    {
        /// <summary>
        /// Wires only the screen switching, exit and actuator commands. The popup buttons stay null
        /// and controlador stays null, which OnRunAsync checks before touching speed.
        /// </summary>
        public RootViewModel()
        {
            ClickBtnConfNodo = new SynchronizedCommand(() => Exibir(EnumTelaRoot.Configuracao), SynchronizationBehavior.Ignore, true);
            ClickBtnOperacao = new SynchronizedCommand(() => Exibir(EnumTelaRoot.Operacao), SynchronizationBehavior.Ignore, true);
            ClickBtnGPS = new SynchronizedCommand(() => Exibir(EnumTelaRoot.Navegacao), SynchronizationBehavior.Ignore, true);
            FechaAplicativo = new SynchronizedCommand(() => Finish(Void.Value), SynchronizationBehavior.Ignore, true);
            // Not routed through Exibir, so it leaves UILivre and the current screen unchanged.
            BtnOperacaoAtuadores = new SynchronizedCommand(TaskBtnOperacaoAtuadores, SynchronizationBehavior.Ignore, true);
        }

        /// <summary>
        /// Com os popups que a tela abre: cada BtnPopUp* mostra o seu popup (já posicionado pelo Tap* da tela junto ao
        /// elemento tocado) pela navegação do Root; o popup fecha sozinho e a tela volta ao Root.
        /// </summary>
        public RootViewModel(Factory<PresenterBase<SistemaPopUpViewModel, Void, Void>> fabricaSistemaPopUp,
                             Factory<PresenterBase<GpsPopUpViewModel, Void, Void>> fabricaGpsPopUp,
                             Factory<PresenterBase<ComandoPopUpViewModel, SessaoUsuario, Void>> fabricaComandoPopUp,
                             Factory<PresenterBase<ComandoAvancadoPopUpViewModel, Void, Void>> fabricaComandoAvancadoPopUp,
                             Factory<PresenterBase<ConfiguracaoTanquePopUpViewModel, Void, Void>> fabricaConfiguracaoTanquePopUp,
                             Factory<PresenterBase<OperacaoTanquePopUpViewModel, Void, Void>> fabricaOperacaoTanquePopUp,
                             Factory<PresenterBase<RoverPopUpViewModel, Void, Void>> fabricaRoverPopUp,
                             Factory<PresenterBase<RTKPopUpViewModel, Void, Void>> fabricaRtkPopUp,
                             Factory<PresenterBase<PilotoPopUpViewModel, Void, Void>> fabricaPilotoPopUp,
                             Factory<PresenterBase<ControleDeSecaoPopUpViewModel, Void, Void>> fabricaControleDeSecaoPopUp,
                             Factory<PresenterBase<ModeloApresentacaoPrincipal, Void, Void>> fabricaTelaControladores,
                             ControladorPulverizador controlador, ConfiguracaoPulverizador configuracao)
            : this()
        {
            // Stored for OnRunAsync, which uses them only in a simulation.
            this.controlador = controlador;
            this.configuracao = configuracao;
            // O toque na Configuração com ela já na tela (o parâmetro do toque é a tela atual) abre a escolha do controlador.
            ClickBtnConfNodo = new SynchronizedCommand(async tela =>
            {
                // This replaces the command set by this(). A new controller-selection presenter is
                // created on every such press; Estado is not consulted, and a null or non-enum
                // parameter falls through to Exibir.
                if (tela is EnumTelaRoot.Configuracao) await Navegacao.PushAsync(fabricaTelaControladores.Create()).ConfigureAwait(true);
                else Exibir(EnumTelaRoot.Configuracao);
            }, SynchronizationBehavior.Ignore, true);
            // Each popup presenter is created once here and the same instance is pushed on every
            // press, unlike the popup menus' items, which create their screen on each press.
            SistemaPopUp = fabricaSistemaPopUp.Create();
            GpsPopUp = fabricaGpsPopUp.Create();
            ComandoPopUp = fabricaComandoPopUp.Create();
            ComandoAvancadoPopUp = fabricaComandoAvancadoPopUp.Create();
            ConfiguracaoTanquePopUp = fabricaConfiguracaoTanquePopUp.Create();
            OperacaoTanquePopUp = fabricaOperacaoTanquePopUp.Create();
            RoverPopUp = fabricaRoverPopUp.Create();
            RtkPopUp = fabricaRtkPopUp.Create();
            PilotoPopUp = fabricaPilotoPopUp.Create();
            ControleDeSecaoPopUp = fabricaControleDeSecaoPopUp.Create();

            // ComandoAbrirPopUp casts the stored object back to the Void-input presenter type on
            // each press, so the type argument must match the presenter held in the property or
            // the cast throws InvalidCastException.
            BtnPopUpSistema = ComandoAbrirPopUp<SistemaPopUpViewModel>(() => SistemaPopUp);
            BtnPopUpGps = ComandoAbrirPopUp<GpsPopUpViewModel>(() => GpsPopUp);
            // The command popup takes SessaoUsuario as input, so it is cast to that presenter type
            // and pushed with the session read from Input at press time.
            BtnPopUpComando = new SynchronizedCommand(
                () => Navegacao.PushAsync((PresenterBase<ComandoPopUpViewModel, SessaoUsuario, Void>)ComandoPopUp, SessaoUsuario),
                SynchronizationBehavior.Ignore, true);
            BtnPopUpConfiguracaoTanque = ComandoAbrirPopUp<ConfiguracaoTanquePopUpViewModel>(() => ConfiguracaoTanquePopUp);
            BtnPopUpOperacaoTanque = ComandoAbrirPopUp<OperacaoTanquePopUpViewModel>(() => OperacaoTanquePopUp);
            BtnPopUpRover = ComandoAbrirPopUp<RoverPopUpViewModel>(() => RoverPopUp);
            BtnPopUpRtk = ComandoAbrirPopUp<RTKPopUpViewModel>(() => RtkPopUp);
            BtnPopUpPiloto = ComandoAbrirPopUp<PilotoPopUpViewModel>(() => PilotoPopUp);
            BtnPopUpControleDeSecao = ComandoAbrirPopUp<ControleDeSecaoPopUpViewModel>(() => ControleDeSecaoPopUp);
        }

        /// <summary>
        /// Null when the parameterless constructor is used.
        /// </summary>
        private readonly ControladorPulverizador controlador;
        private readonly ConfiguracaoPulverizador configuracao;

        /// <summary>Numa simulação, o veículo anda na velocidade de simulação configurada, e segue a que for confirmada depois.</summary>
        protected override Task OnRunAsync((SessaoUsuario SessaoUsuario, bool Simulacao) input, System.Threading.CancellationToken cancellationToken)
        {
            // Checks controlador because the parameterless constructor leaves it null; in that
            // case the simulation flag does not change the speed.
            if (input.Simulacao && controlador != null)
            {
                // For example, with VelocidadeSimulacao at 8 the controller's Velocidade becomes 8
                // before the base run. A later change to 12 raises PropertyChanged and sets it to
                // 12. The cast requires ConfiguracaoPulverizador to implement
                // INotifyPropertyChanged.
                controlador.Velocidade = configuracao.VelocidadeSimulacao;
                ((System.ComponentModel.INotifyPropertyChanged)configuracao).PropertyChanged += (s, e) =>
                {
                    // Only this property name triggers the copy; other changes are ignored.
                    if (e.PropertyName == nameof(ConfiguracaoPulverizador.VelocidadeSimulacao)) controlador.Velocidade = configuracao.VelocidadeSimulacao;
                };
            }
            return base.OnRunAsync(input, cancellationToken);
        }

        /// <summary>As vinculações da tela passam por ModeloApresentacao.</summary>
        public RootViewModel ModeloApresentacao => this;

        /// <summary>
        /// Kept in step with Estado by Exibir; starts as the Operacao title to match Estado's
        /// default.
        /// </summary>
        public string Titulo { get; private set; } = "Operação";

        /// <summary>
        /// Estado and CaminhoCompleto are assigned only in Exibir, always to the same value, and
        /// share the same default.
        /// </summary>
        public EnumTelaRoot Estado { get; private set; } = EnumTelaRoot.Operacao;

        public EnumTelaRoot CaminhoCompleto { get; private set; } = EnumTelaRoot.Operacao;

        /// <summary>Falso enquanto um comando da tela roda.</summary>
        public bool UILivre { get; private set; } = true;

        /// <summary>O texto do editor da tela de operação.</summary>
        public string Caminho { get; set; } = string.Empty;

        public bool EntryFocus { get; set; }

        /// <summary>O atuador que a tela de navegação mostra.</summary>
        public Atuador Atuador { get; } = new Atuador(1, EstadosDoBotao.Normal);

        /// <summary>
        /// Both read from Input, the tuple Root is run with.
        /// </summary>
        public SessaoUsuario SessaoUsuario => Input.SessaoUsuario;

        public bool Simulacao => Input.Simulacao;

        // Os popups que a tela posiciona junto ao elemento tocado (os presenters de View.PopUp).
        public object SistemaPopUp { get; set; }
        /// <summary>
        /// Typed as object; the BtnPopUp* commands cast them back to their presenter type when
        /// pressed.
        /// </summary>
        public object GpsPopUp { get; set; }
        public object ComandoPopUp { get; set; }
        public object ComandoAvancadoPopUp { get; set; }
        public object ConfiguracaoTanquePopUp { get; set; }
        public object OperacaoTanquePopUp { get; set; }
        public object RoverPopUp { get; set; }
        public object RtkPopUp { get; set; }
        public object PilotoPopUp { get; set; }
        public object ControleDeSecaoPopUp { get; set; }

        /// <summary>
        /// ClickBtnConfNodo is the only one the factory constructor replaces; the other four keep
        /// the commands from the parameterless constructor.
        /// </summary>
        public SynchronizedCommand ClickBtnConfNodo { get; }
        public SynchronizedCommand ClickBtnOperacao { get; }
        public SynchronizedCommand ClickBtnGPS { get; }
        public SynchronizedCommand FechaAplicativo { get; }
        public SynchronizedCommand BtnOperacaoAtuadores { get; }

        // Abrem os popups acima (ComandoAvancadoPopUp abre-se pelo ComandoPopUp).
        public SynchronizedCommand BtnPopUpSistema { get; }
        /// <summary>
        /// Null when built with the parameterless constructor.
        /// </summary>
        public SynchronizedCommand BtnPopUpGps { get; }
        public SynchronizedCommand BtnPopUpComando { get; }
        public SynchronizedCommand BtnPopUpConfiguracaoTanque { get; }
        public SynchronizedCommand BtnPopUpOperacaoTanque { get; }
        public SynchronizedCommand BtnPopUpRover { get; }
        public SynchronizedCommand BtnPopUpRtk { get; }
        public SynchronizedCommand BtnPopUpPiloto { get; }
        public SynchronizedCommand BtnPopUpControleDeSecao { get; }

        /// <summary>
        /// Resolved on every press, so pushing with no running context throws
        /// InvalidOperationException instead of a null reference.
        /// </summary>
        private NavigationController Navegacao => Context?.NavigationController
            ?? throw new InvalidOperationException("O Root não está rodando: não há navegação para abrir o popup.");

        /// <summary>
        /// The popup is read through the delegate at press time, so a presenter assigned to the
        /// property later is the one pushed.
        /// </summary>
        private SynchronizedCommand ComandoAbrirPopUp<TModelo>(Func<object> popup) => new SynchronizedCommand(
            () => Navegacao.PushAsync((PresenterBase<TModelo, Void, Void>)popup()), SynchronizationBehavior.Ignore, true);

        /// <summary>
        /// UILivre is false only while the three properties are assigned, all within one
        /// synchronous call.
        /// </summary>
        private void Exibir(EnumTelaRoot tela)
        {
            UILivre = false;
            Estado = CaminhoCompleto = tela;
            // Configuracao gives "Configuração", Navegacao gives "Navegação", and any other value,
            // Operacao included, gives "Operação".
            Titulo = tela == EnumTelaRoot.Configuracao ? "Configuração" : tela == EnumTelaRoot.Navegacao ? "Navegação" : "Operação";
            UILivre = true;
        }

        /// <summary>
        /// Flips the actuator passed as the command parameter; a null or non-Atuador parameter is
        /// ignored and the task completes at once.
        /// </summary>
        private Task TaskBtnOperacaoAtuadores(object obj)
        {
            (obj as Atuador)?.Alternar();
            return Task.CompletedTask;
        }
    }
}
