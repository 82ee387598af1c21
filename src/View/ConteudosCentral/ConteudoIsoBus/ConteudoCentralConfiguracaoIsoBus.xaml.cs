/*
 * Builds the presentation models behind the ISOBUS configuration screen and exposes them as
 * properties for the XAML to bind. There are seven menu buttons (system, GPS, rover, RTK, pilot,
 * command and sections) and one plain tank button. Each menu button carries a title, an image, a
 * list of labelled readouts and a context menu whose items run view-model commands or open nested
 * submenus. The constructor builds every model once, then rebuilds all of them whenever the view
 * model reports any property change. The builders only read the view model and write their own
 * property, so they share no other state.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Traducao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoIsoBus;
using Solribex.Presentation.View.Components;
using Solribex.Presentation.View.Components.Application;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoIsoBus
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [AddINotifyPropertyChangedInterface]
    public partial class ConteudoCentralConfiguracaoIsoBus : ContentView
    {
        /// <summary>
        /// The order matters: the view model must be stored before the first build, because every
        /// builder reads it through the property, and the models exist before InitializeComponent
        /// so the XAML bindings find populated objects on first evaluation.
        /// </summary>
        public ConteudoCentralConfiguracaoIsoBus(ConteudoCentralConfiguracaoIsoBusViewModel conteudoCentralConfiguracaoViewModel)
        {
            // Checked before anything else because each builder dereferences the view model and
            // every readout and command is read from it.
            Requires.NotNull(conteudoCentralConfiguracaoViewModel, nameof(conteudoCentralConfiguracaoViewModel));
            ConteudoCentralConfiguracaoIsoBusViewModel = conteudoCentralConfiguracaoViewModel;
            // The initial build fills all eight presentation properties, so none is still null
            // when the bindings are created below.
            CriarModulosDeTela();
            // The handler ignores the sender and the property name, so a change to any single
            // view-model property rebuilds all eight models. Readout values such as Satelites or
            // Pressao are only read inside the builders, so this rebuild is what brings new values
            // into the readouts.
            conteudoCentralConfiguracaoViewModel.PropertyChanged += (s, e) => CriarModulosDeTela();
            InitializeComponent();
        }

        #region ViewModels

        /// <summary>
        /// The builders read this property, not the constructor argument. Assigning a different
        /// view model here does not rebuild or move the subscription; the next rebuild simply reads
        /// from whatever instance is stored at that moment.
        /// </summary>
        public ConteudoCentralConfiguracaoIsoBusViewModel ConteudoCentralConfiguracaoIsoBusViewModel { get; set; }
        #endregion ViewModels

        #region Modelos de Apresentação
        /// <summary>
        /// The only model built without a context menu or readouts; CriarModuloTanque replaces it
        /// on every rebuild.
        /// </summary>
        public ModeloApresentacaoBotaoInterativo ModeloApresentacaoBotaoInterativoTanque { get; set; }
        /// <summary>
        /// Each menu property is replaced with a new instance on every rebuild instead of being
        /// mutated. The AddINotifyPropertyChangedInterface weaver makes each setter raise
        /// PropertyChanged, so bound XAML elements switch to the new instance.
        /// </summary>
        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoSistemaMenu { get; set; }
        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoGpsMenu { get; set; }
        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoRoverMenu { get; set; }
        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoRTKMenu { get; set; }
        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoPilotoMenu { get; set; }
        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoComandoMenu { get; set; }
        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoSecoesMenu { get; set; }
        #endregion Modelos de Apresentação

        #region Métodos

        /// <summary>
        /// Each builder is independent and assigns a single property, so the order here only
        /// decides the order of the change notifications; the tank button is assigned last.
        /// </summary>
        private void CriarModulosDeTela()
        {
            CriarModuloSistema();
            CriarModuloGPS();
            CriarModuloRover();
            CriarModuloRTK();
            CriarModuloPiloto();
            CriarModuloComando();
            CriarModuloSecoes();
            CriarModuloTanque();
        }

        /// <summary>
        /// Has three context-menu items, each tied to its own view-model command. The single
        /// readout shows a localized text with an empty unit rather than a live view-model value.
        /// </summary>
        private void CriarModuloSistema()
        {
            ObservableCollection<IModeloApresentacaoItemMenu> itensMenuSistema = new ObservableCollection<IModeloApresentacaoItemMenu>();
            itensMenuSistema.Add(new ModeloApresentacaoItemMenu(ConteudoCentralConfiguracaoIsoBusViewModel.ComandoBtnConfiguracaoDeInstalacao, ListaTextos.SistemaPopUpConfiguracao));
            itensMenuSistema.Add(new ModeloApresentacaoItemMenu(ConteudoCentralConfiguracaoIsoBusViewModel.ComandoBtnVelocidadeDeSimulacao, ListaTextos.SistemaPopUpVelocidadeDeSimulacao));
            itensMenuSistema.Add(new ModeloApresentacaoItemMenu(ConteudoCentralConfiguracaoIsoBusViewModel.ComandoBtnInformacaoSistema, ListaTextos.SistemaPopUpInformacao));
            // The context menu pairs the item collection with a popup title; items appear in the
            // order they were added above.
            ModeloApresentacaoMenuContexto modMenuContexto = new ModeloApresentacaoMenuContexto(itensMenuSistema, ListaTextos.SistemaPopUpTitulo);
            ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu> dadosBotaoMenuSistema = new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>();
            // Root.ImagePrefix is used as a format string with the file name as its only argument,
            // so every image path in this class is built the same way, formatted with the current
            // culture.
            dadosBotaoMenuSistema.Add(new ModeloApresentacaoDadoBotaoInterativoMenu(string.Empty, string.Format(CultureInfo.CurrentCulture, Root.ImagePrefix, "icone_dia.png"), ListaTextos.RootConfiguracaoSistemaDiurno));
            ModeloApresentacaoSistemaMenu = new ModeloApresentacaoBotaoInterativoMenu(dadosBotaoMenuSistema);
            ModeloApresentacaoSistemaMenu.Titulo = ListaTextos.RootNavegacaoBotaoNodoSistema;
            ModeloApresentacaoSistemaMenu.Imagem = string.Format(CultureInfo.CurrentCulture, Root.ImagePrefix, "img_vcom.png");
            ModeloApresentacaoSistemaMenu.MenuContexto = modMenuContexto;
        }

        /// <summary>
        /// Has a single context-menu item, for GPS information. Its readouts are the satellite
        /// value with no unit and the speed in km/h, read from the view model at the moment of the
        /// rebuild.
        /// </summary>
        private void CriarModuloGPS()
        {
            ObservableCollection<IModeloApresentacaoItemMenu> itensMenuGps = new ObservableCollection<IModeloApresentacaoItemMenu>();
            itensMenuGps.Add(new ModeloApresentacaoItemMenu(ConteudoCentralConfiguracaoIsoBusViewModel.ComandoBtnInformacaoDoGps, ListaTextos.GpsPopUpInformacao));
            ModeloApresentacaoMenuContexto modMenuContexto = new ModeloApresentacaoMenuContexto(itensMenuGps, ListaTextos.GpsPopUpTitulo);
            ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu> dadosBotaoMenuGps = new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>();
            dadosBotaoMenuGps.Add(new ModeloApresentacaoDadoBotaoInterativoMenu(string.Empty, string.Format(CultureInfo.CurrentCulture, Root.ImagePrefix, "icone_satelite.png"), ConteudoCentralConfiguracaoIsoBusViewModel.Satelites));
            dadosBotaoMenuGps.Add(new ModeloApresentacaoDadoBotaoInterativoMenu("km/h", string.Format(CultureInfo.CurrentCulture, Root.ImagePrefix, "icone_velocidade.png"), ConteudoCentralConfiguracaoIsoBusViewModel.Velocidade));
            ModeloApresentacaoGpsMenu = new ModeloApresentacaoBotaoInterativoMenu(dadosBotaoMenuGps);
            ModeloApresentacaoGpsMenu.Titulo = ListaTextos.RootNavegacaoBotaoNodoGps;
            ModeloApresentacaoGpsMenu.Imagem = string.Format(CultureInfo.CurrentCulture, Root.ImagePrefix, "img_gps.png"); ;
            ModeloApresentacaoGpsMenu.MenuContexto = modMenuContexto;
        }

        /// <summary>
        /// All six context-menu items are bound to ComandoBtnConfiguracaoDeInstalacao, the same
        /// command as the system module's first item, so choosing any of them runs that one
        /// command; they differ only in their text.
        /// </summary>
        private void CriarModuloRover()
        {
            ObservableCollection<IModeloApresentacaoItemMenu> itensMenuRover = new ObservableCollection<IModeloApresentacaoItemMenu>();
            itensMenuRover.Add(new ModeloApresentacaoItemMenu(ConteudoCentralConfiguracaoIsoBusViewModel.ComandoBtnConfiguracaoDeInstalacao, ListaTextos.RoverItem1));
            itensMenuRover.Add(new ModeloApresentacaoItemMenu(ConteudoCentralConfiguracaoIsoBusViewModel.ComandoBtnConfiguracaoDeInstalacao, ListaTextos.RoverItem2));
            itensMenuRover.Add(new ModeloApresentacaoItemMenu(ConteudoCentralConfiguracaoIsoBusViewModel.ComandoBtnConfiguracaoDeInstalacao, ListaTextos.RoverItem3));
            itensMenuRover.Add(new ModeloApresentacaoItemMenu(ConteudoCentralConfiguracaoIsoBusViewModel.ComandoBtnConfiguracaoDeInstalacao, ListaTextos.RoverItem4));
            itensMenuRover.Add(new ModeloApresentacaoItemMenu(ConteudoCentralConfiguracaoIsoBusViewModel.ComandoBtnConfiguracaoDeInstalacao, ListaTextos.RoverItem5));
            itensMenuRover.Add(new ModeloApresentacaoItemMenu(ConteudoCentralConfiguracaoIsoBusViewModel.ComandoBtnConfiguracaoDeInstalacao, ListaTextos.RoverItem6));
            ModeloApresentacaoMenuContexto modMenuContexto = new ModeloApresentacaoMenuContexto(itensMenuRover, ListaTextos.RoverPopUpTitulo);
            ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu> dadosBotaoMenuRover = new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>();
            // The heading readout uses a degree sign as its unit and the Rumo value from the view
            // model.
            dadosBotaoMenuRover.Add(new ModeloApresentacaoDadoBotaoInterativoMenu("º", string.Format(CultureInfo.CurrentCulture, Root.ImagePrefix, "icone_trator_rotacao.png"), ConteudoCentralConfiguracaoIsoBusViewModel.Rumo));
            // The receiver signal readout passes an empty image path, so it is the only readout
            // here with a unit but no icon.
            dadosBotaoMenuRover.Add(new ModeloApresentacaoDadoBotaoInterativoMenu("dB", string.Empty,ConteudoCentralConfiguracaoIsoBusViewModel.SinalDoReceptor));
            ModeloApresentacaoRoverMenu = new ModeloApresentacaoBotaoInterativoMenu(dadosBotaoMenuRover);
            ModeloApresentacaoRoverMenu.Titulo = ListaTextos.RootNavegacaoBotaoNodoRover;
            // Reuses the GPS image, so the GPS and rover buttons share the same picture and differ
            // by title and readouts.
            ModeloApresentacaoRoverMenu.Imagem = string.Format(CultureInfo.CurrentCulture, Root.ImagePrefix, "img_gps.png");
            ModeloApresentacaoRoverMenu.MenuContexto = modMenuContexto;
        }

        /// <summary>
        /// Follows the rover pattern: six items bound to ComandoBtnConfiguracaoDeInstalacao with
        /// different texts, and two readouts.
        /// </summary>
        private void CriarModuloRTK()
        {
            ObservableCollection<IModeloApresentacaoItemMenu> itensMenuRTK = new ObservableCollection<IModeloApresentacaoItemMenu>();
            itensMenuRTK.Add(new ModeloApresentacaoItemMenu(ConteudoCentralConfiguracaoIsoBusViewModel.ComandoBtnConfiguracaoDeInstalacao, ListaTextos.RTKItem1));
            itensMenuRTK.Add(new ModeloApresentacaoItemMenu(ConteudoCentralConfiguracaoIsoBusViewModel.ComandoBtnConfiguracaoDeInstalacao, ListaTextos.RTKItem2));
            itensMenuRTK.Add(new ModeloApresentacaoItemMenu(ConteudoCentralConfiguracaoIsoBusViewModel.ComandoBtnConfiguracaoDeInstalacao, ListaTextos.RTKItem3));
            itensMenuRTK.Add(new ModeloApresentacaoItemMenu(ConteudoCentralConfiguracaoIsoBusViewModel.ComandoBtnConfiguracaoDeInstalacao, ListaTextos.RTKItem4));
            itensMenuRTK.Add(new ModeloApresentacaoItemMenu(ConteudoCentralConfiguracaoIsoBusViewModel.ComandoBtnConfiguracaoDeInstalacao, ListaTextos.RTKItem5));
            itensMenuRTK.Add(new ModeloApresentacaoItemMenu(ConteudoCentralConfiguracaoIsoBusViewModel.ComandoBtnConfiguracaoDeInstalacao, ListaTextos.RTKItem6));
            ModeloApresentacaoMenuContexto modMenuContexto = new ModeloApresentacaoMenuContexto(itensMenuRTK, ListaTextos.RTKPopUpTitulo);
            ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu> dadosBotaoMenuRTK = new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>();
            // This readout has a fixed sinal_3.png icon with empty unit and value, so it does not
            // change with any view-model property even when the module is rebuilt.
            dadosBotaoMenuRTK.Add(new ModeloApresentacaoDadoBotaoInterativoMenu(string.Empty, string.Format(CultureInfo.CurrentCulture, Root.ImagePrefix, "sinal_3.png"), string.Empty));
            // The RTK radio signal is shown in dB next to a radio icon.
            dadosBotaoMenuRTK.Add(new ModeloApresentacaoDadoBotaoInterativoMenu("dB", string.Format(CultureInfo.CurrentCulture, Root.ImagePrefix, "icone_radio.png"), ConteudoCentralConfiguracaoIsoBusViewModel.SinalDoRadioRtk));
            ModeloApresentacaoRTKMenu = new ModeloApresentacaoBotaoInterativoMenu(dadosBotaoMenuRTK);
            ModeloApresentacaoRTKMenu.Titulo = ListaTextos.RootNavegacaoBotaoNodoRtk;
            ModeloApresentacaoRTKMenu.Imagem = string.Format(CultureInfo.CurrentCulture, Root.ImagePrefix, "img_rtk.png");
            ModeloApresentacaoRTKMenu.MenuContexto = modMenuContexto;
        }

        /// <summary>
        /// Same six-item layout bound to ComandoBtnConfiguracaoDeInstalacao. The readouts show the
        /// pilot angle in degrees and the precision in cm, both read from the view model at rebuild
        /// time.
        /// </summary>
        private void CriarModuloPiloto()
        {
            ObservableCollection<IModeloApresentacaoItemMenu> itensMenuComando = new ObservableCollection<IModeloApresentacaoItemMenu>();
            itensMenuComando.Add(new ModeloApresentacaoItemMenu(ConteudoCentralConfiguracaoIsoBusViewModel.ComandoBtnConfiguracaoDeInstalacao, ListaTextos.PilotoItem1));
            itensMenuComando.Add(new ModeloApresentacaoItemMenu(ConteudoCentralConfiguracaoIsoBusViewModel.ComandoBtnConfiguracaoDeInstalacao, ListaTextos.PilotoItem2));
            itensMenuComando.Add(new ModeloApresentacaoItemMenu(ConteudoCentralConfiguracaoIsoBusViewModel.ComandoBtnConfiguracaoDeInstalacao, ListaTextos.PilotoItem3));
            itensMenuComando.Add(new ModeloApresentacaoItemMenu(ConteudoCentralConfiguracaoIsoBusViewModel.ComandoBtnConfiguracaoDeInstalacao, ListaTextos.PilotoItem4));
            itensMenuComando.Add(new ModeloApresentacaoItemMenu(ConteudoCentralConfiguracaoIsoBusViewModel.ComandoBtnConfiguracaoDeInstalacao, ListaTextos.PilotoItem5));
            itensMenuComando.Add(new ModeloApresentacaoItemMenu(ConteudoCentralConfiguracaoIsoBusViewModel.ComandoBtnConfiguracaoDeInstalacao, ListaTextos.PilotoItem6));
            ModeloApresentacaoMenuContexto modMenuContexto = new ModeloApresentacaoMenuContexto(itensMenuComando, ListaTextos.PilotoPopUpTitulo);
            ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu> dadosBotaoMenuSistema = new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>();
            dadosBotaoMenuSistema.Add(new ModeloApresentacaoDadoBotaoInterativoMenu("º", string.Format(CultureInfo.CurrentCulture, Root.ImagePrefix,  "icone_angulo.png"), ConteudoCentralConfiguracaoIsoBusViewModel.AnguloDoPiloto));
            dadosBotaoMenuSistema.Add(new ModeloApresentacaoDadoBotaoInterativoMenu("cm", string.Format(CultureInfo.CurrentCulture, Root.ImagePrefix, "icone_precisao.png"), ConteudoCentralConfiguracaoIsoBusViewModel.PrecisaoDoPiloto));
            ModeloApresentacaoPilotoMenu = new ModeloApresentacaoBotaoInterativoMenu(dadosBotaoMenuSistema);
            ModeloApresentacaoPilotoMenu.Titulo = ListaTextos.RootNavegacaoBotaoNodoPiloto;
            ModeloApresentacaoPilotoMenu.Imagem = string.Format(CultureInfo.CurrentCulture, Root.ImagePrefix, "img_piloto.png");
            ModeloApresentacaoPilotoMenu.MenuContexto = modMenuContexto;
        }

        /// <summary>
        /// The only module whose context menu mixes direct commands with nested submenus; the five
        /// items stay in the order added.
        /// </summary>
        private void CriarModuloComando()
        {
            ObservableCollection<IModeloApresentacaoItemMenu> itensMenuComando = new ObservableCollection<IModeloApresentacaoItemMenu>();
            itensMenuComando.Add(new ModeloApresentacaoItemMenu(ConteudoCentralConfiguracaoIsoBusViewModel.ComandoBtnTesteDeCalibracao, ListaTextos.ComandoPopUpTesteDeCalibracao));
            itensMenuComando.Add(new ModeloApresentacaoItemMenu(ConteudoCentralConfiguracaoIsoBusViewModel.ComandoBtnPulsosDoFluxometro, ListaTextos.ComandoPopUpPulsosDoFluxometro));
            // Passes a context menu instead of a command, so this item opens the pressure-sensor
            // submenu. The submenu is created anew on each rebuild together with its parent.
            itensMenuComando.Add(new ModeloApresentacaoItemMenu(CriarMenuContextoSensorPressao(), ListaTextos.ComandoPopUpSensorDePressao));
            itensMenuComando.Add(new ModeloApresentacaoItemMenu(ConteudoCentralConfiguracaoIsoBusViewModel.ComandoBtnAcionamentoManual, ListaTextos.ComandoPopUpAcionamentoManual));
            // Also opens a submenu rather than running a command; the advanced-configuration menu
            // is built by CriarMenuContextoConfigAvancada.
            itensMenuComando.Add(new ModeloApresentacaoItemMenu(CriarMenuContextoConfigAvancada(), ListaTextos.ComandoPopUpConfiguracaoAvancada));
            ModeloApresentacaoMenuContexto modMenuContexto = new ModeloApresentacaoMenuContexto(itensMenuComando, ListaTextos.ComandoPopUpTitulo);
            ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu> dadosBotaoMenuComando = new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>();
            // Pressure is labelled in bar and flow in l/min; both values come from the view model
            // when the rebuild runs.
            dadosBotaoMenuComando.Add(new ModeloApresentacaoDadoBotaoInterativoMenu("bar", string.Format(CultureInfo.CurrentCulture, Root.ImagePrefix, "icone_medidor_de_pressao.png"), ConteudoCentralConfiguracaoIsoBusViewModel.Pressao));
            dadosBotaoMenuComando.Add(new ModeloApresentacaoDadoBotaoInterativoMenu("l/min", string.Format(CultureInfo.CurrentCulture, Root.ImagePrefix, "icone_vazao.png"), ConteudoCentralConfiguracaoIsoBusViewModel.Vazao));
            ModeloApresentacaoComandoMenu = new ModeloApresentacaoBotaoInterativoMenu(dadosBotaoMenuComando);
            // The title comes from a RootConfiguracao text, as do the sections and tank labels,
            // while the other modules use RootNavegacaoBotaoNodo texts.
            ModeloApresentacaoComandoMenu.Titulo = ListaTextos.RootConfiguracaoComando;
            ModeloApresentacaoComandoMenu.Imagem = string.Format(CultureInfo.CurrentCulture, Root.ImagePrefix, "img_comando_de_valvula.png");
            ModeloApresentacaoComandoMenu.MenuContexto = modMenuContexto;
        }

        /// <summary>
        /// Has two context-menu items, each with its own command, and no readouts.
        /// </summary>
        private void CriarModuloSecoes()
        {
            ObservableCollection<IModeloApresentacaoItemMenu> itensMenuSecoes = new ObservableCollection<IModeloApresentacaoItemMenu>();
            itensMenuSecoes.Add(new ModeloApresentacaoItemMenu(ConteudoCentralConfiguracaoIsoBusViewModel.ComandoBtnInerciaDoCorteDeSecao, ListaTextos.ControleDeSecaoPopUpInerciaNoCorteDeSecao));
            itensMenuSecoes.Add(new ModeloApresentacaoItemMenu(ConteudoCentralConfiguracaoIsoBusViewModel.ComandoBtnEnderecoDaEletronica, ListaTextos.ControleDeSecaoPopUpEndereco));
            ModeloApresentacaoMenuContexto modMenuContexto = new ModeloApresentacaoMenuContexto(itensMenuSecoes, ListaTextos.ControleDeSecaoPopUpTitulo);
            // An empty collection is passed rather than null, so anything iterating the readouts
            // gets zero entries instead of a null reference.
            ModeloApresentacaoSecoesMenu = new ModeloApresentacaoBotaoInterativoMenu(new ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>());
            ModeloApresentacaoSecoesMenu.Titulo = ListaTextos.RootConfiguracaoSecoes;
            ModeloApresentacaoSecoesMenu.Imagem = string.Format(CultureInfo.CurrentCulture, Root.ImagePrefix, "img_sensor_sessao.png");
            ModeloApresentacaoSecoesMenu.MenuContexto = modMenuContexto;
        }

        private void CriarModuloTanque()
        {
            // Built from the tank command, an empty string and the localized tank text. It has no
            // context menu, so pressing it runs ComandoBtnConfigurarTanque directly.
            ModeloApresentacaoBotaoInterativoTanque = new ModeloApresentacaoBotaoInterativo(ConteudoCentralConfiguracaoIsoBusViewModel.ComandoBtnConfigurarTanque, string.Empty, ListaTextos.RootConfiguracaoTanque);
        }

        /// <summary>
        /// Returns the second-level menu with the control, valve and address commands. It is only
        /// called from CriarModuloComando, so a new instance is created on each rebuild.
        /// </summary>
        private ModeloApresentacaoMenuContexto CriarMenuContextoConfigAvancada()
        {
            ObservableCollection<IModeloApresentacaoItemMenu> itensMenuConfigAvancada = new ObservableCollection<IModeloApresentacaoItemMenu>();
            itensMenuConfigAvancada.Add(new ModeloApresentacaoItemMenu(ConteudoCentralConfiguracaoIsoBusViewModel.ComandoBtnControle, ListaTextos.ComandoAvancadoPopUpControle));
            itensMenuConfigAvancada.Add(new ModeloApresentacaoItemMenu(ConteudoCentralConfiguracaoIsoBusViewModel.ComandoBtnValvula, ListaTextos.ComandoAvancadoPopUpValvula));
            itensMenuConfigAvancada.Add(new ModeloApresentacaoItemMenu(ConteudoCentralConfiguracaoIsoBusViewModel.ComandoBtnEndereco, ListaTextos.ComandoAvancadoPopUpEndereco));
            return new ModeloApresentacaoMenuContexto(itensMenuConfigAvancada, ListaTextos.ComandoAvancadoPopUpTitulo);
        }

        /// <summary>
        /// Returns the pressure-sensor submenu with two items: the zeroing-warning command first,
        /// then sensor configuration. Like the advanced menu, it is rebuilt each time the command
        /// module is rebuilt.
        /// </summary>
        private ModeloApresentacaoMenuContexto CriarMenuContextoSensorPressao()
        {
            ObservableCollection<IModeloApresentacaoItemMenu> itensMenuSensorPressao = new ObservableCollection<IModeloApresentacaoItemMenu>();
            itensMenuSensorPressao.Add(new ModeloApresentacaoItemMenu(ConteudoCentralConfiguracaoIsoBusViewModel.ComandoBtnAvisoZerarSensorDePressao, ListaTextos.SensorDePressaoPopUpZerar));
            itensMenuSensorPressao.Add(new ModeloApresentacaoItemMenu(ConteudoCentralConfiguracaoIsoBusViewModel.ComandoBtnConfigurarSensorDePressao, ListaTextos.SensorDePressaoPopUpConfigurar));
            return new ModeloApresentacaoMenuContexto(itensMenuSensorPressao, ListaTextos.SensorDePressaoPopUpTitulo);
        }
        #endregion Métodos
    }
}
