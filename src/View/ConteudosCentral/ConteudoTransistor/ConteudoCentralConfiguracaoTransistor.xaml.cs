/*
 * Builds the configuration screen for a sprayer controller out of five modules: system, GPS,
 * command, sections and tank. Each module pairs a button presentation model with a styled popup
 * menu whose items run commands of the view model; the tank module has no popup. Each module is
 * built by its own CriarModuloX method from the view model's commands and current readings. All
 * five are built at construction and again on every PropertyChanged of that view model, so the
 * presentation models and popups are replaced rather than updated in place. Clicking a module
 * button runs its popup command, which rebuilds that one module, sets BoolConverterColorAplicativo
 * while the popup push is awaited and clears it afterwards. The command module nests two submenus,
 * which separate helpers build again on each call.
 */
using PropertyChanged;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Input;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Traducao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoTransistor;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components;
using Solribex.Presentation.View.Components.Application;
using Solribex.Presentation.View.Layout.XamarinForms.Seletor;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoTransistor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [AddINotifyPropertyChangedInterfaceAttribute]
    public partial class ConteudoCentralConfiguracaoTransistor : ContentView
    {
        /// <summary>
        /// Popup for the system module. It is replaced every time CriarModuloSistema runs, so
        /// TaskPopUpSistema rebuilds it just before pushing and shows the newest instance.
        /// </summary>
        private MenuContexto       menuSistema;

        /// <summary>
        /// Popup for the GPS module, replaced on every run of CriarModuloGPS.
        /// </summary>
        private MenuContexto       menuGps;

        /// <summary>
        /// Popup for the command module, replaced on every run of CriarModuloComando together with
        /// its two submenus.
        /// </summary>
        private MenuContexto       menuComando;

        /// <summary>
        /// Popup for the sections module, replaced on every run of CriarModuloSecoes.
        /// </summary>
        private MenuContexto       menuSecoes;

        /// <summary>
        /// Public entry point for the transistor view model. The cast to the base type makes the
        /// chained call bind to the protected overload; without it, the call would resolve back to
        /// this same constructor.
        /// </summary>
        public ConteudoCentralConfiguracaoTransistor(ConteudoCentralConfiguracaoTransistorViewModel conteudoCentralConfiguracaoViewModel)
            : this((ConteudoCentralConfiguracaoViewModelBase)conteudoCentralConfiguracaoViewModel)
        {
        }

        /// <summary>Os mesmos módulos e menus para outro controlador com o mesmo conjunto de comandos (a Ponte H).</summary>
        protected ConteudoCentralConfiguracaoTransistor(ConteudoCentralConfiguracaoViewModelBase conteudoCentralConfiguracaoViewModel)
        {
            // A null view model is rejected here, before any command or menu tries to read from
            // it.
            Requires.NotNull(conteudoCentralConfiguracaoViewModel, "conteudoCentralConfiguracaoViewModel");

            // Stored so that every later rebuild reads the same view model. The PropertyChanged
            // subscription below is attached to this instance, the constructor argument.
            this.ConteudoCentralConfiguracaoTransistorViewModel = conteudoCentralConfiguracaoViewModel;

            // Each popup command wraps the matching Task method, and all four use
            // SynchronizationBehavior.Block with the same flag. They are created before the
            // modules are built and before InitializeComponent, so they already exist when the
            // XAML is loaded.
            this.ComandoPopUpSistema = new SynchronizedCommand(this.TaskPopUpSistema, SynchronizationBehavior.Block, true);
            this.ComandoPopUpGps = new SynchronizedCommand(this.TaskPopUpGps, SynchronizationBehavior.Block, true);
            this.ComandoPopUpComando = new SynchronizedCommand(this.TaskPopUpComando, SynchronizationBehavior.Block, true);
            this.ComandoPopUpSecoes = new SynchronizedCommand(this.TaskPopUpSecoes, SynchronizationBehavior.Block, true);

            // Modules are first built here, ahead of InitializeComponent, so the
            // presentation-model properties already hold values when the XAML is loaded. Each
            // popup task builds its own menu again before showing it.
            this.CriarModulosDeTela();
            // Any property change on the view model, whatever its name, rebuilds all five modules.
            // Readings such as satellites, speed, pressure and flow reach the buttons only this
            // way, because they are copied into the data entries at build time.
            conteudoCentralConfiguracaoViewModel.PropertyChanged += (s, e) => this.CriarModulosDeTela();

            this.InitializeComponent();
        }

        #region Asynchronous Commands

        /// <summary>
        /// Runs TaskPopUpSistema. The AbrirPopUpSistema click handler also goes through this
        /// instance, so both paths share one command.
        /// </summary>
        public ICommand          ComandoPopUpSistema { get; }

        /// <summary>
        /// Runs TaskPopUpGps; AbrirPopUpGps executes the same instance.
        /// </summary>
        public ICommand          ComandoPopUpGps { get; }

        /// <summary>
        /// Runs TaskPopUpComando; AbrirPopUpComando executes the same instance.
        /// </summary>
        public ICommand          ComandoPopUpComando { get; }

        /// <summary>
        /// Runs TaskPopUpSecoes; AbrirPopUpSecoes executes the same instance.
        /// </summary>
        public ICommand          ComandoPopUpSecoes { get; }

        #endregion

        /// <summary>
        /// True only while a popup push is being awaited. Each popup task sets it and raises the
        /// change notification by hand before pushing, then sets it back to false once the await
        /// completes.
        /// </summary>
        public Boolean BoolConverterColorAplicativo { get; set; }

        /// <summary>
        /// View model that every menu and button model reads from. It is typed as the base class so
        /// that the protected constructor can accept another controller's view model that has the
        /// same commands.
        /// </summary>
        public ConteudoCentralConfiguracaoViewModelBase ConteudoCentralConfiguracaoTransistorViewModel { get; set; }

        #region Botões

        /// <summary>
        /// Tank module. It is a plain interactive button with no popup and is recreated by
        /// CriarModuloTanque on every rebuild.
        /// </summary>
        public ModeloApresentacaoBotaoInterativo                ModeloApresentacaoBotaoInterativoTanque { get; set; }

        #endregion

        #region ModeloApresentacaoBotaoInterativoMenu

        /// <summary>
        /// Button model for the system module. It holds the same ModeloApresentacaoMenuContexto
        /// that menuSistema shows, so the button and its popup share one item list.
        /// </summary>
        public ModeloApresentacaoBotaoInterativoMenu            ModeloApresentacaoSistemaMenu { get; set; }

        /// <summary>
        /// GPS button model. It carries the satellite count and speed as they were when
        /// CriarModuloGPS last ran.
        /// </summary>
        public ModeloApresentacaoBotaoInterativoMenu            ModeloApresentacaoGpsMenu { get; set; }

        public ModeloApresentacaoBotaoInterativoMenu            ModeloApresentacaoRoverMenu { get; set; }

        public ModeloApresentacaoBotaoInterativoMenu            ModeloApresentacaoRTKMenu { get; set; }

        public ModeloApresentacaoBotaoInterativoMenu            ModeloApresentacaoPilotoMenu { get; set; }

        /// <summary>
        /// Command button model, with pressure in bar and flow in l/min copied from the view model
        /// at build time.
        /// </summary>
        public ModeloApresentacaoBotaoInterativoMenu            ModeloApresentacaoComandoMenu { get; set; }

        /// <summary>
        /// Sections button model. It is built with an empty data collection, so it holds only its
        /// title, image and menu.
        /// </summary>
        public ModeloApresentacaoBotaoInterativoMenu            ModeloApresentacaoSecoesMenu { get; set; }

        #endregion

        #region Métodos

        /// <summary>
        /// Rebuilds all five modules. Each builder reads only the view model and writes only its
        /// own fields, so no builder depends on another having run first.
        /// </summary>
        private void CriarModulosDeTela()
        {
            this.CriarModuloSistema();
            this.CriarModuloGPS();
            this.CriarModuloComando();
            this.CriarModuloSecoes();
            this.CriarModuloTanque();
        }

        /// <summary>
        /// Shows the system popup. The module is rebuilt first, so the pushed menu reflects the
        /// current view model and the button field as it stands after InitializeComponent. The flag
        /// stays true until the awaited push completes.
        /// </summary>
        private async Task TaskPopUpSistema()
        {
            this.BoolConverterColorAplicativo = true;
            this.OnPropertyChanged("BoolConverterColorAplicativo");
            this.CriarModuloSistema();

            // menuSistema here is the instance that CriarModuloSistema has just built, not the one
            // created during construction.
            await (this.Navigation.PushPopupAsync(this.menuSistema)).WithSync();

            this.BoolConverterColorAplicativo = false;
            this.OnPropertyChanged("BoolConverterColorAplicativo");
        }

        /// <summary>
        /// Same sequence as TaskPopUpSistema, applied to the GPS menu: set the flag, rebuild, push
        /// and await, then clear the flag.
        /// </summary>
        private async Task TaskPopUpGps()
        {
            this.BoolConverterColorAplicativo = true;
            this.OnPropertyChanged("BoolConverterColorAplicativo");
            this.CriarModuloGPS();

            // Pushes the menuGps instance that CriarModuloGPS has just created.
            await(this.Navigation.PushPopupAsync(this.menuGps)).WithSync();

            this.BoolConverterColorAplicativo = false;
            this.OnPropertyChanged("BoolConverterColorAplicativo");
        }

        /// <summary>
        /// Same sequence as the other popup tasks, for the command menu and its two submenus.
        /// </summary>
        private async Task TaskPopUpComando()
        {
            this.BoolConverterColorAplicativo = true;
            this.OnPropertyChanged("BoolConverterColorAplicativo");
            this.CriarModuloComando();
            // Pushes the freshly rebuilt menuComando, whose nested submenus were also created just
            // now.
            await (this.Navigation.PushPopupAsync(this.menuComando)).WithSync();
            
            this.BoolConverterColorAplicativo = false;
            this.OnPropertyChanged("BoolConverterColorAplicativo");
        }

        /// <summary>
        /// Same sequence as the other popup tasks, for the sections menu.
        /// </summary>
        private async Task TaskPopUpSecoes()
        {
            this.BoolConverterColorAplicativo = true;
            this.OnPropertyChanged("BoolConverterColorAplicativo");
            this.CriarModuloSecoes();
            
            // Pushes the menuSecoes instance that CriarModuloSecoes has just created.
            await (this.Navigation.PushPopupAsync(this.menuSecoes)).WithSync();

            this.BoolConverterColorAplicativo = false;
            this.OnPropertyChanged("BoolConverterColorAplicativo");
        }

        /// <summary>
        /// Builds the system popup with three items: installation configuration, simulation speed
        /// and system information. It also builds the system button model. Each call creates new
        /// objects and overwrites both menuSistema and ModeloApresentacaoSistemaMenu.
        /// </summary>
        private void CriarModuloSistema()
        {
            var menuContexto = new ModeloApresentacaoMenuContexto(new ObservableCollection<IModeloApresentacaoItemMenu>
                                                                      {
                                                                          new ModeloApresentacaoItemMenu
                                                                              (this
                                                                                  .ConteudoCentralConfiguracaoTransistorViewModel
                                                                                  .ComandoBtnConfiguracaoDeInstalacao,
                                                                               ListaTextos
                                                                                   .SistemaPopUpConfiguracao),
                                                                          
                                                                          new ModeloApresentacaoItemMenu
                                                                              (this
                                                                                  .ConteudoCentralConfiguracaoTransistorViewModel
                                                                                  .ComandoBtnVelocidadeDeSimulacao,
                                                                               ListaTextos
                                                                                   .SistemaPopUpVelocidadeDeSimulacao),

                                                                          new ModeloApresentacaoItemMenu
                                                                              (this
                                                                                  .ConteudoCentralConfiguracaoTransistorViewModel
                                                                                  .ComandoBtnInformacaoSistema,
                                                                               ListaTextos
                                                                                   .SistemaPopUpInformacao),
                                                                      },
                                                                  ListaTextos.SistemaPopUpTitulo);

            // The popup is anchored on btnSistema and centred. The styling set below is identical
            // in all four menus.
            this.menuSistema = new MenuContexto(menuContexto,
                                              this.btnSistema,
                                              PosicaoMenuContexto.Center);
            // The border is 1 wide with a radius of 8 in #323232, the same colour that is set
            // behind the title.
            this.menuSistema.LarguraBorda = 1F;
            this.menuSistema.RaioBorda = 8F;
            this.menuSistema.CorBorda = Color.FromHex("#323232");
            this.menuSistema.AlinhamentoTitulo = AlinhamentoTexto.Center;
            this.menuSistema.CorFundoTitulo = Color.FromHex("#323232");
            this.menuSistema.TamanhoFonteTitulo = 24d;
            this.menuSistema.TamanhoFonteItem = 28;
            // Thickness takes left, top, right and bottom. Items get 100 on each side and 50 above
            // and below, so 200 units of the popup's width go to horizontal item margins. The
            // title uses 100 and 20.
            this.menuSistema.MargemDosItens = new Thickness(100,50,100,50);
            this.menuSistema.MargemDoTitulo = new Thickness(100, 20, 100, 20);

            // This notification carries the method's name rather than a property name. It is
            // raised before the button model below is replaced.
            this.OnPropertyChanged("CriarModuloSistema");

            // One data entry with no unit: the day icon, with the daytime text as its value.
            this.ModeloApresentacaoSistemaMenu = new ModeloApresentacaoBotaoInterativoMenu
                    (new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>
                         {
                             new ModeloApresentacaoDadoBotaoInterativoMenu
                                 (string
                                      .Empty,
                                  String.Format(CultureInfo.CurrentCulture,
                                                Root.ImagePrefix,
                                                "icone_dia.png"),
                                  ListaTextos.RootConfiguracaoSistemaDiurno)
                         });

            this.ModeloApresentacaoSistemaMenu.Titulo = ListaTextos.RootNavegacaoBotaoNodoSistema;
            // Image paths use Root.ImagePrefix as the format string with the file name as its
            // argument, formatted with the current culture. Every icon in this class follows the
            // same pattern.
            this.ModeloApresentacaoSistemaMenu.Imagem = String.Format(CultureInfo.CurrentCulture,
                                                                       Root.ImagePrefix,
                                                                       "img_vcom.png");
            // Links the button model to the same item list that the popup shows.
            this.ModeloApresentacaoSistemaMenu.MenuContexto = menuContexto;
        }

        /// <summary>
        /// Builds the GPS popup with two items, GPS information and GPS configuration, and builds
        /// the GPS button model. The second item's label is a fixed Portuguese string and does not
        /// come from ListaTextos, unlike the other labels.
        /// </summary>
        private void CriarModuloGPS()
        {
            var menuContexto = new ModeloApresentacaoMenuContexto(new ObservableCollection<IModeloApresentacaoItemMenu>
                                                                      {
                                                                          new ModeloApresentacaoItemMenu
                                                                              (this
                                                                                  .ConteudoCentralConfiguracaoTransistorViewModel
                                                                                  .ComandoBtnInformacaoDoGps,
                                                                               ListaTextos
                                                                                   .GpsPopUpInformacao),

                                                                          new ModeloApresentacaoItemMenu
                                                                              (this
                                                                                  .ConteudoCentralConfiguracaoTransistorViewModel
                                                                                  .ComandoConfigurarGpsSprayer,
                                                                               "Configuração do Gps"),
                                                                      },
                                                                  ListaTextos.GpsPopUpTitulo);

            // Anchored on btnGps; the styling below matches the other menus.
            this.menuGps = new MenuContexto(menuContexto,
                                              this.btnGps,
                                              PosicaoMenuContexto.Center);

            this.menuGps.LarguraBorda = 1F;
            this.menuGps.RaioBorda = 8F;
            this.menuGps.CorBorda = Color.FromHex("#323232");
            this.menuGps.AlinhamentoTitulo = AlinhamentoTexto.Center;
            this.menuGps.CorFundoTitulo = Color.FromHex("#323232");
            this.menuGps.TamanhoFonteTitulo = 24d;
            this.menuGps.TamanhoFonteItem = 28;
            this.menuGps.MargemDosItens = new Thickness(100,50,100,50);
            this.menuGps.MargemDoTitulo = new Thickness(100, 20, 100, 20);

            this.OnPropertyChanged("CriarModuloGPS");

            // Two data entries: satellites with no unit and speed in km/h. Both values are read
            // from the view model now, and they change on screen only when a later view model
            // change rebuilds this module.
            this.ModeloApresentacaoGpsMenu = new ModeloApresentacaoBotaoInterativoMenu
                    (new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>
                         {
                             new ModeloApresentacaoDadoBotaoInterativoMenu
                                 (string
                                      .Empty,
                                  String.Format(CultureInfo.CurrentCulture,
                                                Root.ImagePrefix,
                                                "icone_satelite.png"),
                                  this.ConteudoCentralConfiguracaoTransistorViewModel.Satelites),

                             new ModeloApresentacaoDadoBotaoInterativoMenu
                                 ("km/h",
                                  String.Format
                                      (CultureInfo.CurrentCulture,
                                       Root.ImagePrefix,
                                       "icone_velocidade.png"),
                                  this.ConteudoCentralConfiguracaoTransistorViewModel.Velocidade)
                         });

            this.ModeloApresentacaoGpsMenu.Titulo = ListaTextos.RootNavegacaoBotaoNodoGps;
            this.ModeloApresentacaoGpsMenu.Imagem = String.Format(CultureInfo.CurrentCulture,
                                                                   Root.ImagePrefix,
                                                                   "img_gps.png");
            // Shares the popup's item list with the GPS button model.
            this.ModeloApresentacaoGpsMenu.MenuContexto = menuContexto;
        }

        /// <summary>
        /// Builds the command popup with five items. The third (pressure sensor) and fifth
        /// (advanced configuration) get a submenu model from the helpers below instead of a view
        /// model command. The helpers run on every call, so the submenus are rebuilt along with
        /// this menu.
        /// </summary>
        private void CriarModuloComando()
        {
            var menuContexto = new ModeloApresentacaoMenuContexto(new ObservableCollection<IModeloApresentacaoItemMenu>
                                                                      {
                                                                          new ModeloApresentacaoItemMenu
                                                                              (this
                                                                                  .ConteudoCentralConfiguracaoTransistorViewModel
                                                                                  .ComandoBtnTesteDeCalibracao,
                                                                               ListaTextos
                                                                                   .ComandoPopUpTesteDeCalibracao),

                                                                          new ModeloApresentacaoItemMenu
                                                                              (this
                                                                                  .ConteudoCentralConfiguracaoTransistorViewModel
                                                                                  .ComandoBtnPulsosDoFluxometro,
                                                                               ListaTextos
                                                                                   .ComandoPopUpPulsosDoFluxometro),

                                                                          new ModeloApresentacaoItemMenu
                                                                              (this
                                                                                  .CriarMenuContextoSensorPressao(),
                                                                               ListaTextos
                                                                                   .ComandoPopUpSensorDePressao),

                                                                          new ModeloApresentacaoItemMenu
                                                                              (this
                                                                                  .ConteudoCentralConfiguracaoTransistorViewModel
                                                                                  .ComandoBtnAcionamentoManual,
                                                                               ListaTextos.ComandoPopUpAcionamentoManual),

                                                                          new ModeloApresentacaoItemMenu
                                                                              (this
                                                                                  .CriarMenuContextoConfigAvancada(),
                                                                               ListaTextos
                                                                                   .ComandoPopUpConfiguracaoAvancada),
                                                                      },
                                                                  ListaTextos.ComandoPopUpTitulo);

            // Anchored on btnComando; the styling below matches the other menus.
            this.menuComando = new MenuContexto(menuContexto,
                                              this.btnComando,
                                              PosicaoMenuContexto.Center);

            this.menuComando.LarguraBorda = 1F;
            this.menuComando.RaioBorda = 8F;
            this.menuComando.CorBorda = Color.FromHex("#323232");
            this.menuComando.AlinhamentoTitulo = AlinhamentoTexto.Center;
            this.menuComando.CorFundoTitulo = Color.FromHex("#323232");
            this.menuComando.TamanhoFonteTitulo = 24d;
            this.menuComando.TamanhoFonteItem = 28;
            this.menuComando.MargemDosItens = new Thickness(100,50,100,50);
            this.menuComando.MargemDoTitulo = new Thickness(100, 20, 100, 20);

            this.OnPropertyChanged("CriarModuloComando");

            // Pressure in bar and flow in l/min, both copied from the view model at this moment
            // and refreshed only by the next rebuild.
            this.ModeloApresentacaoComandoMenu = new ModeloApresentacaoBotaoInterativoMenu
                (new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>
                                                 {
                                                     new ModeloApresentacaoDadoBotaoInterativoMenu
                                                         ("bar",
                                                          String.Format
                                                              (CultureInfo.CurrentCulture,
                                                               Root.ImagePrefix,
                                                               "icone_medidor_de_pressao.png"),
                                                          this.ConteudoCentralConfiguracaoTransistorViewModel.Pressao),

                                                     new ModeloApresentacaoDadoBotaoInterativoMenu
                                                         ("l/min",
                                                          String.Format
                                                              (CultureInfo.CurrentCulture,
                                                               Root.ImagePrefix,
                                                               "icone_vazao.png"),
                                                          this.ConteudoCentralConfiguracaoTransistorViewModel.Vazao)
                                                 });

            this.ModeloApresentacaoComandoMenu.Titulo = ListaTextos.RootConfiguracaoComando;
            this.ModeloApresentacaoComandoMenu.Imagem = String.Format(CultureInfo.CurrentCulture,
                                                                       Root.ImagePrefix,
                                                                       "Pulverização.png");
            // Shares the popup's item list, including the two submenu items, with the command
            // button model.
            this.ModeloApresentacaoComandoMenu.MenuContexto = menuContexto;
        }

        /// <summary>
        /// Builds the sections popup with two items, inertia in section cut and electronics
        /// address, and builds the sections button model.
        /// </summary>
        private void CriarModuloSecoes()
        {
            var menuContexto = new ModeloApresentacaoMenuContexto(new ObservableCollection<IModeloApresentacaoItemMenu>
                                                                      {
                                                                          new ModeloApresentacaoItemMenu
                                                                              (this
                                                                                  .ConteudoCentralConfiguracaoTransistorViewModel
                                                                                  .ComandoBtnInerciaDoCorteDeSecao,
                                                                               ListaTextos
                                                                                   .ControleDeSecaoPopUpInerciaNoCorteDeSecao),

                                                                          new ModeloApresentacaoItemMenu
                                                                              (this
                                                                                  .ConteudoCentralConfiguracaoTransistorViewModel
                                                                                  .ComandoBtnEnderecoDaEletronica,
                                                                               ListaTextos
                                                                                   .ControleDeSecaoPopUpEndereco),
                                                                      },
                                                                  ListaTextos
                                                                      .ControleDeSecaoPopUpTitulo);

            // Anchored on btnSecoes; the styling below matches the other menus.
            this.menuSecoes = new MenuContexto(menuContexto,
                                             this.btnSecoes,
                                             PosicaoMenuContexto.Center);

            this.menuSecoes.LarguraBorda = 1F;
            this.menuSecoes.RaioBorda = 8F;
            this.menuSecoes.CorBorda = Color.FromHex("#323232");
            this.menuSecoes.AlinhamentoTitulo = AlinhamentoTexto.Center;
            this.menuSecoes.CorFundoTitulo = Color.FromHex("#323232");
            this.menuSecoes.TamanhoFonteTitulo = 24d;
            this.menuSecoes.TamanhoFonteItem = 28;
            this.menuSecoes.MargemDosItens = new Thickness(100,50,100,50);
            this.menuSecoes.MargemDoTitulo = new Thickness(100, 20, 100, 20);

            this.OnPropertyChanged("CriarModuloSecoes");

            // Empty data collection, so this button carries no live readings, unlike the GPS and
            // command buttons.
            this.ModeloApresentacaoSecoesMenu = new ModeloApresentacaoBotaoInterativoMenu
                (new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>());

            this.ModeloApresentacaoSecoesMenu.Titulo = ListaTextos.RootConfiguracaoSecoes;
            this.ModeloApresentacaoSecoesMenu.Imagem = String.Format(CultureInfo.CurrentCulture,
                                                                      Root.ImagePrefix,
                                                                      "img_sensor_sessao.png");
            // Shares the popup's item list with the sections button model.
            this.ModeloApresentacaoSecoesMenu.MenuContexto = menuContexto;
        }

        /// <summary>
        /// The tank module has no popup. Its button model is built directly around the view model's
        /// tank command, with the text argument left empty and the title taken from ListaTextos.
        /// </summary>
        private void CriarModuloTanque()
        {
            this.ModeloApresentacaoBotaoInterativoTanque = new ModeloApresentacaoBotaoInterativo(this.ConteudoCentralConfiguracaoTransistorViewModel.ComandoBtnConfigurarTanque, string.Empty, ListaTextos.RootConfiguracaoTanque, null, true);
        }

        /// <summary>
        /// Click handler. It goes through ComandoPopUpSistema with a null parameter, so a click and
        /// a bound execution use the same SynchronizedCommand instance.
        /// </summary>
        private void AbrirPopUpSistema(object sender, EventArgs e)
        {
            this.ComandoPopUpSistema.Execute(null);
        }

        /// <summary>
        /// Click handler that routes through ComandoPopUpGps with a null parameter.
        /// </summary>
        private void AbrirPopUpGps(object sender, EventArgs e)
        {
            this.ComandoPopUpGps.Execute(null);
        }

        /// <summary>
        /// Click handler that routes through ComandoPopUpComando with a null parameter.
        /// </summary>
        private void AbrirPopUpComando(object sender, EventArgs e)
        {
            this.ComandoPopUpComando.Execute(null);
        }

        /// <summary>
        /// Click handler that routes through ComandoPopUpSecoes with a null parameter.
        /// </summary>
        private void AbrirPopUpSecoes(object sender, EventArgs e)
        {
            this.ComandoPopUpSecoes.Execute(null);
        }

        /// <summary>
        /// Advanced-configuration submenu with three items: control, valve and address. A new model
        /// is returned on each call and nothing is cached, so the items always use the view model's
        /// commands as they are at call time.
        /// </summary>
        private ModeloApresentacaoMenuContexto CriarMenuContextoConfigAvancada()
        {
            var retorno = new ModeloApresentacaoMenuContexto(new ObservableCollection<IModeloApresentacaoItemMenu>
                                                                 {
                                                                     new ModeloApresentacaoItemMenu
                                                                         (this
                                                                             .ConteudoCentralConfiguracaoTransistorViewModel
                                                                             .ComandoBtnControle,
                                                                          ListaTextos
                                                                              .ComandoAvancadoPopUpControle),

                                                                     new ModeloApresentacaoItemMenu
                                                                         (this
                                                                             .ConteudoCentralConfiguracaoTransistorViewModel
                                                                             .ComandoBtnValvula,
                                                                          ListaTextos
                                                                              .ComandoAvancadoPopUpValvula),

                                                                     new ModeloApresentacaoItemMenu
                                                                         (this
                                                                             .ConteudoCentralConfiguracaoTransistorViewModel
                                                                             .ComandoBtnEndereco,
                                                                          ListaTextos
                                                                              .ComandoAvancadoPopUpEndereco),
                                                                 },
                                                            ListaTextos
                                                                .ComandoAvancadoPopUpTitulo);
            return retorno;
        }

        /// <summary>
        /// Pressure-sensor submenu with two items: the warning before zeroing the sensor, and
        /// sensor configuration. Like the advanced submenu, it is built anew on each call from
        /// CriarModuloComando.
        /// </summary>
        private ModeloApresentacaoMenuContexto CriarMenuContextoSensorPressao()
        {
            var retorno = new ModeloApresentacaoMenuContexto(new ObservableCollection<IModeloApresentacaoItemMenu>
                                                                 {
                                                                     new ModeloApresentacaoItemMenu
                                                                         (this
                                                                             .ConteudoCentralConfiguracaoTransistorViewModel
                                                                             .ComandoBtnAvisoZerarSensorDePressao,
                                                                          ListaTextos
                                                                              .SensorDePressaoPopUpZerar),

                                                                     new ModeloApresentacaoItemMenu
                                                                         (this
                                                                             .ConteudoCentralConfiguracaoTransistorViewModel
                                                                             .ComandoBtnConfigurarSensorDePressao,
                                                                          ListaTextos
                                                                              .SensorDePressaoPopUpConfigurar),
                                                                 },
                                                            ListaTextos
                                                                .SensorDePressaoPopUpTitulo);
            return retorno;
        }

        #endregion
    }
}
