/*
 * Builds a central configuration screen as a set of bindable commands, each of which opens a
 * configuration or information screen through the navigation controller. Most screens come from
 * injected factories: the presenter is created on the first press, kept in a field and pushed
 * again on later presses, and Dispose releases every cached presenter together. Five
 * vehicle-related commands share the Esperar flag, so while one of them is running the others do
 * nothing. Four of those five push with the vehicle controller identity read from
 * ConfiguracaoSprayer at the moment of the press. The sensor-zeroing warning and the calibration
 * test build a new presenter on every press instead of caching one.
 */
using PropertyChanged;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Framework.Aplicacao.Messaging;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Sprayer;
using Solribex.Maquina.Mensagens.ModuloControlador.DispositivosControlando.Dados;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components.Seletor;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoPonteHVeiculoNenhum
{
    [AddINotifyPropertyChangedInterface]
    public partial class ConteudoCentralConfiguracaoPonteHVeiculoNenhum : IModeloApresentacaoConteudoPrincipal
    {

        /// <summary>
        /// Gate shared by the five vehicle-related methods: true means idle. Each method clears it
        /// before its work and sets it back afterwards, so a press that arrives while it is false
        /// returns without doing anything. Because the class carries the PropertyChanged weaving
        /// attribute, every change of this auto-property raises a change notification that bindings
        /// can observe.
        /// </summary>
        public bool Esperar { get; set; } = true;

        /// <summary>
        /// No presenter is created here; each one is built later, on the first press of its button.
        /// root, fabricaAvisoZerarSensorDePressao and fabricaTesteDeCalibracao are not stored in
        /// fields. They are captured by the lambdas of two commands and read only when those
        /// commands run.
        /// </summary>
        public ConteudoCentralConfiguracaoPonteHVeiculoNenhum(
            Bus bus
            , MessageDialog messageDialog
            , NavigationController navigationController
            , Factory<PresenterBase<InerciaDoCorteDasSecoesViewModel, Void, Void>> fabricaInerciaDoCorteDasSecoesViewModel
            , Factory<PresenterBase<Core.ViewModel.Informacao.EnderecoDaEletronicaViewModel, Void, Void>> fabricaEnderecoDaEletronicaViewModel
            , Factory<PresenterBase<ConfiguracaoSensorPressaoViewModel, Void, Void>> fabricaConfiguracaoSensorPressaoViewModel
            , Factory<PresenterBase<ConfigurarTanqueViewModel, Void, Void>> fabricaConfigurarTanqueViewModel
            , Factory<PresenterBase<Core.ViewModel.Informacao.InformacaoDoGpsViewModel, Void, Void>> fabricaInformacaoDoGpsViewModel
            , Factory<PresenterBase<ConfiguracaoGpsSprayerViewModel, Void, Void>> fabricaConfiguracaoDoGpsViewModel
            , Factory<PresenterBase<ConfiguracaoDeInstalacaoViewModel, Void, Void>> fabricaConfiguracaoDeInstalacaoViewModel
            , Factory<PresenterBase<PulsosFluxometroDoComandoViewModel, Void, Void>> fabricaPulsosFluxometroDoComandoViewModel
            , Factory<PresenterBase<Core.ViewModel.Acionamento.AcionamentoManualDoComandoViewModel, Void, Void>> fabricaAcionamentoManualDoComandoViewModel
            , Factory<PresenterBase<ConfiguracaoAvancadaDeControleViewModel, Void, Void>> fabricaConfiguracaoAvancadaDeControleViewModel
            , Factory<PresenterBase<ConfiguracaoAvancadaDeValvulaViewModel, Void, Void>> fabricaConfiguracaoAvancadaDeValvulaViewModel
            , Factory<PresenterBase<ConfiguracaoDeEnderecoDoComandoViewModel, Void, Void>> fabricaConfiguracaoDeEnderecoDoComandoViewModel
            , Factory<PresenterBase<ConfigurarVelocidadeSimulacaoStartViewModel, Void, Void>> fabricaConfigurarVelocidadeSimulacaoStartViewModel
            , Factory<PresenterBase<Core.ViewModel.Informacao.InformacaoDoSistemaViewModel, Void, Void>> fabricaInformacaoDoSistemaViewModel
            , Factory<PresenterBase<ModeloApresentacaoConfiguracaoImplemento, IdentidadeDispositivoControlando, Void>> fabricaConfiguracaoImplementoVeiculo
            , Factory<PresenterBase<ModeloApresentacaoDeslocamentoAntena, IdentidadeDispositivoControlando, Void>> fabricaDeslocamentoAntenaVeiculo
            , Factory<PresenterBase<ModeloApresentacaoConfiguracaoSecao, IdentidadeDispositivoControlando, Void>> fabricaConfiguracaoSecaoVeiculo
            , Factory<PresenterBase<ModeloApresentacaoConfiguracaoBarraDeLuz, IdentidadeDispositivoControlando, Void>> fabricaConfiguracaoBarraDeLuzVeiculo
            , Factory<PresenterBase<Core.ViewModel.PopUp.Avisos.AvisoZerarSensorPressaoPopUpViewModel, Void, Void>> fabricaAvisoZerarSensorDePressao
            , Factory<PresenterBase<Core.ViewModel.Teste.TesteDeCalibracaoDoComandoInformacaoViewModel, Solribex.Aplicacao.Login.Aplicacao.Login.SessaoUsuario, Void>> fabricaTesteDeCalibracao
            , RootViewModel root
            , ConfiguracaoSprayer configuracaoSprayer
        )
        {
            // The same controller goes into both the public property and the readonly field. The
            // field keeps the constructor's instance even if the property is reassigned later. The
            // Btn methods push through the field, while the four vehicle-presenter methods push
            // through the property.
            this.NavigationController = this.navigationController = navigationController;
            this.ConfiguracaoSprayer = configuracaoSprayer;
            this.fabricaConfiguracaoDeInstalacaoViewModel = fabricaConfiguracaoDeInstalacaoViewModel;
            this.fabricaConfigurarVelocidadeSimulacaoStartViewModel = fabricaConfigurarVelocidadeSimulacaoStartViewModel;
            this.fabricaInformacaoDoSistemaViewModel = fabricaInformacaoDoSistemaViewModel;
            this.fabricaInformacaoDoGpsViewModel = fabricaInformacaoDoGpsViewModel;
            this.fabricaConfigurarTanqueViewModel = fabricaConfigurarTanqueViewModel;
            this.fabricaPulsosFluxometroDoComandoViewModel = fabricaPulsosFluxometroDoComandoViewModel;
            this.fabricaAcionamentoManualDoComandoViewModel = fabricaAcionamentoManualDoComandoViewModel;
            this.fabricaConfiguracaoAvancadaDeControleViewModel = fabricaConfiguracaoAvancadaDeControleViewModel;
            this.fabricaConfiguracaoAvancadaDeValvulaViewModel = fabricaConfiguracaoAvancadaDeValvulaViewModel;
            this.fabricaConfiguracaoDeEnderecoDoComandoViewModel = fabricaConfiguracaoDeEnderecoDoComandoViewModel;
            this.fabricaConfiguracaoSensorPressaoViewModel = fabricaConfiguracaoSensorPressaoViewModel;
            this.fabricaInerciaDoCorteDasSecoesViewModel = fabricaInerciaDoCorteDasSecoesViewModel;
            this.fabricaEnderecoDaEletronicaViewModel = fabricaEnderecoDaEletronicaViewModel;
            this.fabricaConfiguracaoDoGpsViewModel = fabricaConfiguracaoDoGpsViewModel;
            this.fabricaConfiguracaoImplementoVeiculo = fabricaConfiguracaoImplementoVeiculo;
            this.fabricaDeslocamentoAntenaVeiculo = fabricaDeslocamentoAntenaVeiculo;
            this.fabricaConfiguracaoSecaoVeiculo = fabricaConfiguracaoSecaoVeiculo;
            this.fabricaConfiguracaoBarraDeLuzVeiculo = fabricaConfiguracaoBarraDeLuzVeiculo;

            // Each command wraps a lambda that calls the matching task method, so nothing runs
            // until the command executes. All of them are built with the same
            // SynchronizationBehavior and flag arguments.
            this.ComandoBtnInerciaDoCorteDeSecao = new SynchronizedCommand(() => this.TaskBtnInerciaDoCorteDeSecao(), SynchronizationBehavior.Ignore, true);
            this.ComandoBtnEnderecoDaEletronica = new SynchronizedCommand(() => this.TaskBtnEnderecoDaEletronica(), SynchronizationBehavior.Ignore, true);
            this.ComandoBtnConfigurarSensorDePressao = new SynchronizedCommand(() => this.TaskBtnConfigurarSensorDePressao(), SynchronizationBehavior.Ignore, true);
            // This presenter is not kept in a field, so every press pushes a newly created warning
            // presenter. The push uses the constructor's navigationController parameter captured
            // by the lambda.
            this.ComandoBtnAvisoZerarSensorDePressao = new SynchronizedCommand(() => navigationController.PushAsync(fabricaAvisoZerarSensorDePressao.Create()), SynchronizationBehavior.Ignore, true);
            // root.SessaoUsuario is read when the command runs, not at construction, so the push
            // carries whatever session root holds at the time of the press.
            this.ComandoBtnTesteDeCalibracao = new SynchronizedCommand(() => navigationController.PushAsync(fabricaTesteDeCalibracao.Create(), root.SessaoUsuario), SynchronizationBehavior.Ignore, true);
            this.ComandoBtnControle = new SynchronizedCommand(() => this.TaskBtnControle(), SynchronizationBehavior.Ignore, true);
            this.ComandoBtnValvula = new SynchronizedCommand(() => this.TaskBtnValvula(), SynchronizationBehavior.Ignore, true);
            this.ComandoBtnEndereco = new SynchronizedCommand(() => this.TaskBtnEndereco(), SynchronizationBehavior.Ignore, true);
            this.ComandoBtnPulsosDoFluxometro = new SynchronizedCommand(() => this.TaskBtnPulsosDoFluxometro(), SynchronizationBehavior.Ignore, true);
            this.ComandoBtnAcionamentoManual = new SynchronizedCommand(() => this.TaskBtnAcionamentoManual(), SynchronizationBehavior.Ignore, true);
            this.ComandoBtnConfigurarTanque = new SynchronizedCommand(() => this.TaskBtnConfigurarTanque(), SynchronizationBehavior.Ignore, true);
            this.ComandoBtnInformacaoDoGps = new SynchronizedCommand(() => this.TaskBtnInformacaoDoGps(), SynchronizationBehavior.Ignore, true);
            this.ComandoConfigurarGpsSprayer = new SynchronizedCommand(() => this.TaskConfigurarGps(), SynchronizationBehavior.Ignore, true);
            this.ComandoBtnConfiguracaoDeInstalacao = new SynchronizedCommand(() => this.TaskBtnConfiguracaoDeInstalacao(), SynchronizationBehavior.Ignore, true);
            this.ComandoBtnVelocidadeDeSimulacao = new SynchronizedCommand(() => this.TaskBtnVelocidadeDeSimulacao(), SynchronizationBehavior.Ignore, true);
            this.ComandoBtnInformacaoSistema = new SynchronizedCommand(() => this.TaskBtnInformacaoSistema(), SynchronizationBehavior.Ignore, true);

            // Despite the command's name, this runs TaskConfiguracaoDoVeiculo, which executes
            // ConfiguracaoSprayer.ExibirConfiguracaoVeiculo instead of pushing a presenter from
            // this class.
            this.ComandoConfigurarGuia = new SynchronizedCommand(() => TaskConfiguracaoDoVeiculo(), SynchronizationBehavior.Ignore, true);
            // These four commands push presenters that take the vehicle controller identity as
            // their parameter, and all of them are gated by Esperar.
            this.ComandoConfigurarImplemento = new SynchronizedCommand(() => TaskConfigurarImplemento(), SynchronizationBehavior.Ignore, true);
            this.ComandoConfiguracaoDeslocamentoDeAntena = new SynchronizedCommand(() => TaskConfiguracaoDeslocamentoDeAntena(), SynchronizationBehavior.Ignore, true);
            this.ComandoConfiguracaoDeSecao = new SynchronizedCommand(() => TaskConfiguracaoDeSecao(), SynchronizationBehavior.Ignore, true);
            this.ComandoConfiguracaoBarraDeLuz = new SynchronizedCommand(() => TaskConfiguracaoBarraDeLuz(), SynchronizationBehavior.Ignore, true);
        }

        /// <summary>
        /// Supplies both ExibirConfiguracaoVeiculo and
        /// ModeloAplicacaoControladorVeiculo.Identidade. Both are read at each press, so assigning
        /// a different instance changes what later presses use, even for presenters that are
        /// already cached.
        /// </summary>
        public ConfiguracaoSprayer ConfiguracaoSprayer { get; set; }

        /// <summary>
        /// Get-only, so each command is assigned exactly once, in the constructor, and bindings
        /// always see the same instance.
        /// </summary>
        public SynchronizedCommand ComandoBtnInerciaDoCorteDeSecao { get; }
        public SynchronizedCommand ComandoBtnEnderecoDaEletronica { get; }
        public SynchronizedCommand ComandoBtnConfigurarSensorDePressao { get; }
        public SynchronizedCommand ComandoBtnAvisoZerarSensorDePressao { get; }
        public SynchronizedCommand ComandoBtnControle { get; }
        public SynchronizedCommand ComandoBtnValvula { get; }
        public SynchronizedCommand ComandoBtnEndereco { get; }
        public SynchronizedCommand ComandoBtnTesteDeCalibracao { get; }
        public SynchronizedCommand ComandoBtnPulsosDoFluxometro { get; }
        public SynchronizedCommand ComandoBtnAcionamentoManual { get; }
        public SynchronizedCommand ComandoBtnConfigurarTanque { get; }
        /// <summary>
        /// Public and settable. The vehicle-presenter methods read it at each press, while the Btn
        /// methods use the readonly field.
        /// </summary>
        public NavigationController NavigationController { get; set; }
        public SynchronizedCommand ComandoBtnConfiguracaoDeInstalacao { get; }
        public SynchronizedCommand ComandoBtnVelocidadeDeSimulacao { get; }
        public SynchronizedCommand ComandoBtnInformacaoDoGps { get; }
        public SynchronizedCommand ComandoConfigurarGpsSprayer { get; }
        public SynchronizedCommand ComandoBtnInformacaoSistema { get; }


        public SynchronizedCommand ComandoConfigurarGuia { get; }
        public SynchronizedCommand ComandoConfigurarImplemento { get; }
        public SynchronizedCommand ComandoConfiguracaoDeslocamentoDeAntena { get; }
        public SynchronizedCommand ComandoConfiguracaoDeSecao { get; }
        public SynchronizedCommand ComandoConfiguracaoBarraDeLuz { get; }

        /// <summary>
        /// Null-conditional calls are needed because a presenter field stays null until its button
        /// has been pressed at least once. For example, if only the tank screen was opened, only
        /// configurarTanqueViewModel is disposed here. Besides the presenters, this disposes the
        /// three commands listed first.
        /// </summary>
        public void Dispose()
        {
            this.ComandoBtnConfiguracaoDeInstalacao?.Dispose();
            this.ComandoBtnVelocidadeDeSimulacao?.Dispose();
            this.ComandoBtnInformacaoSistema?.Dispose();
            // These calls cover each cached-presenter field of the class, whether it was built by
            // a Btn method or by a vehicle method.
            this.inerciaDoCorteDasSecoesViewModel?.Dispose();
            this.enderecoDaEletronicaViewModel?.Dispose();
            this.configuracaoSensorPressaoViewModel?.Dispose();
            this.configuracaoAvancadaDeControleViewModel?.Dispose();
            this.configuracaoAvancadaDeValvulaViewModel?.Dispose();
            this.configuracaoDeEnderecoDoComandoViewModel?.Dispose();
            this.configurarTanqueViewModel?.Dispose();
            this.informacaoDoGpsViewModel?.Dispose();
            this.configuracaoDeInstalacaoViewModel?.Dispose();
            this.configurarVelocidadeSimulacaoStartViewModel?.Dispose();
            this.informacaoDoSistemaViewModel?.Dispose();
            this.pulsosFluxometroDoComandoViewModel?.Dispose();
            this.acionamentoManualDoComandoViewModel?.Dispose();
            this.configurarGpsSprayer?.Dispose();
            this.configuracaoImplementoVeiculo?.Dispose();
            this.deslocamentoAntenaVeiculo?.Dispose();
            this.configuracaoSecaoVeiculo?.Dispose();
            this.configuracaoBarraDeLuzVeiculo?.Dispose();
        }

        /// <summary>
        /// Readonly copy of the constructor's controller, used by the Btn methods so that
        /// reassigning NavigationController does not affect them.
        /// </summary>
        readonly NavigationController navigationController;

        /// <summary>
        /// Factories kept for lazy creation. Each one is called at most once per cached field, on
        /// the first press of the matching button.
        /// </summary>
        readonly Factory<PresenterBase<InerciaDoCorteDasSecoesViewModel, Void, Void>> fabricaInerciaDoCorteDasSecoesViewModel;
        readonly Factory<PresenterBase<Core.ViewModel.Informacao.EnderecoDaEletronicaViewModel, Void, Void>> fabricaEnderecoDaEletronicaViewModel;
        readonly Factory<PresenterBase<ConfiguracaoSensorPressaoViewModel, Void, Void>> fabricaConfiguracaoSensorPressaoViewModel;
        readonly Factory<PresenterBase<ConfiguracaoAvancadaDeControleViewModel, Void, Void>> fabricaConfiguracaoAvancadaDeControleViewModel;
        readonly Factory<PresenterBase<ConfiguracaoAvancadaDeValvulaViewModel, Void, Void>> fabricaConfiguracaoAvancadaDeValvulaViewModel;
        readonly Factory<PresenterBase<ConfiguracaoDeEnderecoDoComandoViewModel, Void, Void>> fabricaConfiguracaoDeEnderecoDoComandoViewModel;
        readonly Factory<PresenterBase<ConfigurarTanqueViewModel, Void, Void>> fabricaConfigurarTanqueViewModel;
        readonly Factory<PresenterBase<Core.ViewModel.Informacao.InformacaoDoGpsViewModel, Void, Void>> fabricaInformacaoDoGpsViewModel;
        readonly Factory<PresenterBase<ConfiguracaoGpsSprayerViewModel, Void, Void>> fabricaConfiguracaoDoGpsViewModel;
        readonly Factory<PresenterBase<ConfiguracaoDeInstalacaoViewModel, Void, Void>> fabricaConfiguracaoDeInstalacaoViewModel;
        readonly Factory<PresenterBase<ConfigurarVelocidadeSimulacaoStartViewModel, Void, Void>> fabricaConfigurarVelocidadeSimulacaoStartViewModel;
        readonly Factory<PresenterBase<Core.ViewModel.Informacao.InformacaoDoSistemaViewModel, Void, Void>> fabricaInformacaoDoSistemaViewModel;
        readonly Factory<PresenterBase<PulsosFluxometroDoComandoViewModel, Void, Void>> fabricaPulsosFluxometroDoComandoViewModel;
        readonly Factory<PresenterBase<Core.ViewModel.Acionamento.AcionamentoManualDoComandoViewModel, Void, Void>> fabricaAcionamentoManualDoComandoViewModel;
        readonly Factory<PresenterBase<ModeloApresentacaoConfiguracaoImplemento, IdentidadeDispositivoControlando, Void>> fabricaConfiguracaoImplementoVeiculo;
        readonly Factory<PresenterBase<ModeloApresentacaoDeslocamentoAntena, IdentidadeDispositivoControlando, Void>> fabricaDeslocamentoAntenaVeiculo;
        readonly Factory<PresenterBase<ModeloApresentacaoConfiguracaoSecao, IdentidadeDispositivoControlando, Void>> fabricaConfiguracaoSecaoVeiculo;
        readonly Factory<PresenterBase<ModeloApresentacaoConfiguracaoBarraDeLuz, IdentidadeDispositivoControlando, Void>> fabricaConfiguracaoBarraDeLuzVeiculo;
        /// <summary>
        /// Cached presenters, null until first use. Once set, the same instance is pushed on every
        /// later press, so any state it holds carries over between visits until Dispose.
        /// </summary>
        PresenterBase<InerciaDoCorteDasSecoesViewModel, Void, Void> inerciaDoCorteDasSecoesViewModel;
        PresenterBase<Core.ViewModel.Informacao.EnderecoDaEletronicaViewModel, Void, Void> enderecoDaEletronicaViewModel;
        PresenterBase<ConfiguracaoSensorPressaoViewModel, Void, Void> configuracaoSensorPressaoViewModel;
        PresenterBase<ConfiguracaoAvancadaDeControleViewModel, Void, Void> configuracaoAvancadaDeControleViewModel;
        PresenterBase<ConfiguracaoAvancadaDeValvulaViewModel, Void, Void> configuracaoAvancadaDeValvulaViewModel;
        PresenterBase<ConfiguracaoDeEnderecoDoComandoViewModel, Void, Void> configuracaoDeEnderecoDoComandoViewModel;
        PresenterBase<ConfigurarTanqueViewModel, Void, Void> configurarTanqueViewModel;
        PresenterBase<Core.ViewModel.Informacao.InformacaoDoGpsViewModel, Void, Void> informacaoDoGpsViewModel;
        PresenterBase<ConfiguracaoGpsSprayerViewModel, Void, Void> configurarGpsSprayer;
        PresenterBase<ConfiguracaoDeInstalacaoViewModel, Void, Void> configuracaoDeInstalacaoViewModel;
        PresenterBase<ConfigurarVelocidadeSimulacaoStartViewModel, Void, Void> configurarVelocidadeSimulacaoStartViewModel;
        PresenterBase<Core.ViewModel.Informacao.InformacaoDoSistemaViewModel, Void, Void> informacaoDoSistemaViewModel;
        PresenterBase<PulsosFluxometroDoComandoViewModel, Void, Void> pulsosFluxometroDoComandoViewModel;

        /// <summary>
        /// Presenters whose second type argument is IdentidadeDispositivoControlando. They receive
        /// the vehicle controller identity as the push parameter each time they are shown.
        /// </summary>
        PresenterBase<ModeloApresentacaoConfiguracaoImplemento, IdentidadeDispositivoControlando, Void> configuracaoImplementoVeiculo;
        PresenterBase<ModeloApresentacaoDeslocamentoAntena, IdentidadeDispositivoControlando, Void> deslocamentoAntenaVeiculo;
        PresenterBase<ModeloApresentacaoConfiguracaoSecao, IdentidadeDispositivoControlando, Void> configuracaoSecaoVeiculo;
        PresenterBase<ModeloApresentacaoConfiguracaoBarraDeLuz, IdentidadeDispositivoControlando, Void> configuracaoBarraDeLuzVeiculo;
        PresenterBase<Core.ViewModel.Acionamento.AcionamentoManualDoComandoViewModel, Void, Void> acionamentoManualDoComandoViewModel;


        /// <summary>
        /// Shared pattern of the Btn methods: create the presenter through its factory if the field
        /// is still null, then push the cached instance. Calling the factory from here rather than
        /// from the constructor means a screen that is never opened is never built.
        /// </summary>
        private async Task TaskBtnInerciaDoCorteDeSecao()
        {
            // The null check is what makes a second press reuse the first presenter instead of
            // calling the factory again.
            if (this.inerciaDoCorteDasSecoesViewModel == null)
            {
                this.inerciaDoCorteDasSecoesViewModel = this.fabricaInerciaDoCorteDasSecoesViewModel.Create();
            }
            // The method's task completes only when the awaited push completes, so the command's
            // execution spans the whole push.
            await this.navigationController.PushAsync(this.inerciaDoCorteDasSecoesViewModel).WithSync();
        }

        /// <summary>
        /// Same lazy create-then-push pattern, applied to the electronics address screen.
        /// </summary>
        private async Task TaskBtnEnderecoDaEletronica()
        {
            if (this.enderecoDaEletronicaViewModel == null)
            {
                this.enderecoDaEletronicaViewModel = this.fabricaEnderecoDaEletronicaViewModel.Create();
            }
            await this.navigationController.PushAsync(this.enderecoDaEletronicaViewModel).WithSync();
        }

        /// <summary>
        /// Same pattern for the pressure sensor configuration. The separate zeroing warning has its
        /// own command and is never cached.
        /// </summary>
        private async Task TaskBtnConfigurarSensorDePressao()
        {
            if (this.configuracaoSensorPressaoViewModel == null)
            {
                this.configuracaoSensorPressaoViewModel = fabricaConfiguracaoSensorPressaoViewModel.Create();
            }
            await this.navigationController.PushAsync(this.configuracaoSensorPressaoViewModel).WithSync();
        }

        /// <summary>
        /// The control, valve and address methods below each cache their own advanced-configuration
        /// presenter independently.
        /// </summary>
        private async Task TaskBtnControle()
        {
            if (this.configuracaoAvancadaDeControleViewModel == null)
            {
                this.configuracaoAvancadaDeControleViewModel = fabricaConfiguracaoAvancadaDeControleViewModel.Create();
            }
            await this.navigationController.PushAsync(this.configuracaoAvancadaDeControleViewModel).WithSync();
        }

        private async Task TaskBtnValvula()
        {
            if (this.configuracaoAvancadaDeValvulaViewModel == null)
            {
                this.configuracaoAvancadaDeValvulaViewModel = fabricaConfiguracaoAvancadaDeValvulaViewModel.Create();
            }
            await this.navigationController.PushAsync(this.configuracaoAvancadaDeValvulaViewModel).WithSync();
        }

        private async Task TaskBtnEndereco()
        {
            if (this.configuracaoDeEnderecoDoComandoViewModel == null)
            {
                this.configuracaoDeEnderecoDoComandoViewModel = fabricaConfiguracaoDeEnderecoDoComandoViewModel.Create();
            }
            await this.navigationController.PushAsync(this.configuracaoDeEnderecoDoComandoViewModel).WithSync();
        }

        /// <summary>
        /// Same lazy pattern for the flowmeter pulses presenter.
        /// </summary>
        private async Task TaskBtnPulsosDoFluxometro()
        {
            if (this.pulsosFluxometroDoComandoViewModel == null)
            {
                this.pulsosFluxometroDoComandoViewModel = this.fabricaPulsosFluxometroDoComandoViewModel.Create();
            }
            await this.navigationController.PushAsync(this.pulsosFluxometroDoComandoViewModel).WithSync();
        }

        /// <summary>
        /// Same lazy pattern for the manual actuation presenter.
        /// </summary>
        private async Task TaskBtnAcionamentoManual()
        {
            if (this.acionamentoManualDoComandoViewModel == null)
            {
                this.acionamentoManualDoComandoViewModel = this.fabricaAcionamentoManualDoComandoViewModel.Create();
            }
            await this.navigationController.PushAsync(this.acionamentoManualDoComandoViewModel).WithSync();
        }

        /// <summary>
        /// Same lazy pattern for the tank configuration presenter.
        /// </summary>
        private async Task TaskBtnConfigurarTanque()
        {
            if (this.configurarTanqueViewModel == null)
            {
                this.configurarTanqueViewModel = fabricaConfigurarTanqueViewModel.Create();
            }
            await this.navigationController.PushAsync(this.configurarTanqueViewModel).WithSync();
        }

        /// <summary>
        /// Same lazy pattern for the GPS information presenter.
        /// </summary>
        private async Task TaskBtnInformacaoDoGps()
        {
            if (this.informacaoDoGpsViewModel == null)
            {
                this.informacaoDoGpsViewModel = fabricaInformacaoDoGpsViewModel.Create();
            }
            await this.navigationController.PushAsync(this.informacaoDoGpsViewModel).WithSync();
        }

        /// <summary>
        /// Bound to ComandoConfigurarGpsSprayer. Its cache field configurarGpsSprayer is created by
        /// fabricaConfiguracaoDoGpsViewModel.
        /// </summary>
        private async Task TaskConfigurarGps()
        {
            if (this.configurarGpsSprayer == null)
            {
                this.configurarGpsSprayer = fabricaConfiguracaoDoGpsViewModel.Create();
            }
            await this.navigationController.PushAsync(this.configurarGpsSprayer).WithSync();
        }

        /// <summary>
        /// Unlike its neighbours, this method awaits the push with ConfigureAwait(false) instead of
        /// WithSync. No statement follows the await, so the context the continuation resumes on
        /// does not change what this method does.
        /// </summary>
        private async Task TaskBtnConfiguracaoDeInstalacao()
        {
            if (this.configuracaoDeInstalacaoViewModel == null)
            {
                this.configuracaoDeInstalacaoViewModel = this.fabricaConfiguracaoDeInstalacaoViewModel.Create();
            }
            await this.navigationController.PushAsync(this.configuracaoDeInstalacaoViewModel).ConfigureAwait(false);
        }

        /// <summary>
        /// Same lazy pattern for the simulation speed presenter, which is also among the presenters
        /// Dispose releases.
        /// </summary>
        private async Task TaskBtnVelocidadeDeSimulacao()
        {
            if (this.configurarVelocidadeSimulacaoStartViewModel == null)
            {
                this.configurarVelocidadeSimulacaoStartViewModel = this.fabricaConfigurarVelocidadeSimulacaoStartViewModel.Create();
            }

            await this.navigationController.PushAsync(this.configurarVelocidadeSimulacaoStartViewModel).WithSync();
        }

        /// <summary>
        /// Same lazy pattern for the system information presenter.
        /// </summary>
        private async Task TaskBtnInformacaoSistema()
        {
            if (this.informacaoDoSistemaViewModel == null)
            {
                this.informacaoDoSistemaViewModel = fabricaInformacaoDoSistemaViewModel.Create();
            }
            await this.navigationController.PushAsync(this.informacaoDoSistemaViewModel).WithSync();
        }

        /// <summary>
        /// Synchronous, unlike the other gated methods. Esperar is false only for the duration of
        /// the Execute call, so the gate blocks only a press that arrives while Execute is still
        /// running.
        /// </summary>
        private void TaskConfiguracaoDoVeiculo()
        {
            if (this.Esperar)
            {
                this.Esperar = false;
                // A null parameter is passed to the command exposed by ConfiguracaoSprayer; what
                // happens next is up to that command.
                this.ConfiguracaoSprayer.ExibirConfiguracaoVeiculo.Execute(null);
                this.Esperar = true;
            }
        }

        /// <summary>
        /// Example of the shared gate: a first press here sets Esperar to false and awaits the
        /// push. A press on section configuration during that await sees false and returns
        /// immediately. Once the push task completes, Esperar is true again and any of the five
        /// commands can run.
        /// </summary>
        private async Task TaskConfigurarImplemento()
        {
            if (this.Esperar)
            {
                this.Esperar = false;
                // Lazy creation happens inside the gate, so two overlapping presses cannot both
                // call the factory.
                if (configuracaoImplementoVeiculo == null) configuracaoImplementoVeiculo = fabricaConfiguracaoImplementoVeiculo.Create();
                // The identity is read from ConfiguracaoSprayer at each press, while the presenter
                // itself is cached. A cached presenter can therefore be pushed again with a
                // different identity if the vehicle model has changed.
                await this.NavigationController.PushAsync(this.configuracaoImplementoVeiculo, ConfiguracaoSprayer.ModeloAplicacaoControladorVeiculo.Identidade).WithSync();
                this.Esperar = true;
            }
        }

        /// <summary>
        /// Same gated, lazy pattern, for the antenna offset presenter.
        /// </summary>
        private async Task TaskConfiguracaoDeslocamentoDeAntena()
        {
            if (this.Esperar)
            {
                this.Esperar = false;
                if (this.deslocamentoAntenaVeiculo == null) deslocamentoAntenaVeiculo = fabricaDeslocamentoAntenaVeiculo.Create();
                await this.NavigationController.PushAsync(this.deslocamentoAntenaVeiculo, ConfiguracaoSprayer.ModeloAplicacaoControladorVeiculo.Identidade).WithSync();
                // Esperar is restored only after the awaited push completes, so the gate stays
                // closed for the whole push.
                this.Esperar = true;
            }
        }

        /// <summary>
        /// Same gated, lazy pattern, for the section configuration presenter, using the vehicle
        /// identity read at this press.
        /// </summary>
        private async Task TaskConfiguracaoDeSecao()
        {
            if (this.Esperar)
            {
                this.Esperar = false;
                if (this.configuracaoSecaoVeiculo == null) configuracaoSecaoVeiculo = fabricaConfiguracaoSecaoVeiculo.Create();
                await this.NavigationController.PushAsync(this.configuracaoSecaoVeiculo, ConfiguracaoSprayer.ModeloAplicacaoControladorVeiculo.Identidade).WithSync();
                this.Esperar = true;
            }
        }

        /// <summary>
        /// Same gated, lazy pattern, for the light bar presenter. It reaches Esperar and the cache
        /// field without the this. prefix, but they are the same members used by the other gated
        /// methods.
        /// </summary>
        private async Task TaskConfiguracaoBarraDeLuz()
        {
            if (Esperar)
            {
                Esperar = false;
                if (configuracaoBarraDeLuzVeiculo == null) configuracaoBarraDeLuzVeiculo = fabricaConfiguracaoBarraDeLuzVeiculo.Create();
                await this.NavigationController.PushAsync(this.configuracaoBarraDeLuzVeiculo, ConfiguracaoSprayer.ModeloAplicacaoControladorVeiculo.Identidade).WithSync();
                Esperar = true;
            }
        }
    }
}
