/*
 * Builds the navigation panel around a machine map: a row of map buttons, twelve section
 * actuators, two index readouts and a speedometer, all bound to by the XAML. The injectable
 * constructor stores the view model, creates the index and speedometer components, and hands them
 * to the view model's AcompanharIndices so it can keep them updated. It then builds the buttons
 * and fills the actuator list, and loads the XAML last. Each button wraps a SynchronizedCommand
 * whose handler either acts on MapaShapeMaquinaUiComponent (zoom, rotate, 2D/3D, navigation mode),
 * flips the Vista/Fechar grid flags, or asks the view model to toggle an actuator. Dispose
 * releases every command that the injectable constructor created.
 */
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Atuadores;
using Solribex.Infraestrutura.Dependency;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoIsoBus;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Drawing.Application.Screens.SinglePrecision;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Traducao;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Input;
using Solribex.Presentation.View.Components.Application;
using System.Collections.ObjectModel;
using Solribex.Validation;
using System;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [AddINotifyPropertyChangedInterface]
    public partial class ConteudoCentralNavegacao : ContentView, IDisposable
    {
        /// <summary>
        /// Readonly because only the injectable constructor assigns it; it is exposed as
        /// BtnOperacaoAtuadores so each actuator in the XAML can bind to the same command.
        /// </summary>
        private readonly SynchronizedCommand comandoBtnOperacaoAtuadores;
        /// <summary>
        /// Each of these command fields is assigned by its matching CriarBotao method and kept so
        /// Dispose can release it; both zoom fields wrap TaskGuideZoom, and the Vista and Fechar
        /// fields both wrap TaskVistaFechar.
        /// </summary>
        private SynchronizedCommand comandoBotaoInterativo2D;
        private SynchronizedCommand comandoBotaoInterativo3D;
        private SynchronizedCommand comandoBotaoInterativoGirarMenos;
        private SynchronizedCommand comandoBotaoInterativoGirarMais;
        private SynchronizedCommand comandoBotaoZoomMais;
        private SynchronizedCommand comandoBotaoInterativoCentralizar;
        private SynchronizedCommand comandoBotaoInterativoFechar;
        private SynchronizedCommand comandoBotaoInterativoVista;
        private SynchronizedCommand comandoBotaoInterativoZoomMenos;

        /// <summary>
        /// One-way bindable property holding the view model; its change callback raises
        /// PropertyChanged for the CLR wrapper so bindings on ConteudoCentralNavegacaoViewModel
        /// refresh when it is replaced.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty =
            BindableProperty.Create(
                "ConteudoCentralNavegacaoViewModel",
                typeof(ConteudoCentralNavegacaoIsoBusViewModel),
                typeof(ConteudoCentralNavegacao),
                null,
                BindingMode.OneWay,
                null,
                OnModeloApresentacaoChanged,
                null,
                null);

        /// <summary>
        /// Composite format string for embedded image resources: {0} is replaced by a file name in
        /// CriarComponentes, for example "icone_valorindice.png".
        /// </summary>
        private readonly string imagePrefix = "Solribex.Presentation.View.Layout.XamarinForms.Imagens.{0}";

        /// <summary>Quanto (graus) cada Girar gira o mapa.</summary>
        private const double PassoGiro = 15;

        public ICommand BtnOperacaoAtuadores => comandoBtnOperacaoAtuadores;

        /// <summary>
        /// GridVista starts true and GridFechar false; TaskVistaFechar is the only writer here and
        /// flips both together, so the two flags always stay opposite.
        /// </summary>
        public bool GridVista { get; set; } = true;

        public bool GridFechar { get; set; }

        /// <summary>
        /// Created once by the injectable constructor and filled by CriarAtuadores with one
        /// actuator per section, 1 to 12.
        /// </summary>
        public ObservableCollection<Atuador> Atuadores { get; }

        /// <summary>
        /// Each button model is created in CriarBotoes with its command, image, title and, for zoom
        /// and 2D/3D, a string parameter that its handler parses.
        /// </summary>
        public ModeloApresentacaoBotaoInterativo BotaoInterativo2D { get; set; }

        public ModeloApresentacaoBotaoInterativo BotaoInterativo3D { get; set; }

        public ModeloApresentacaoBotaoInterativo BotaoInterativoGirarMenos { get; set; }

        public ModeloApresentacaoBotaoInterativo BotaoInterativoGirarMais { get; set; }

        public ModeloApresentacaoBotaoInterativo BotaoInterativoZoomMenos { get; set; }

        public ModeloApresentacaoBotaoInterativo BotaoInterativoZoomMais { get; set; }

        public ModeloApresentacaoBotaoInterativo BotaoInterativoCentralizar { get; set; }

        public ModeloApresentacaoBotaoInterativo BotaoInterativoFechar { get; set; }

        public ModeloApresentacaoBotaoInterativo BotaoInterativoVista { get; set; }

        public VelocimetroComponent VelocimetroComponent { get; set; }

        /// <summary>
        /// These two indices and the speedometer are built in CriarComponentes before the view
        /// model's AcompanharIndices receives their Dado objects, so that call never sees null
        /// components.
        /// </summary>
        public ModeloApresentacaoIndiceMetaOperacao AreaTrabalhadaIndice { get; set; }

        public ModeloApresentacaoIndiceMetaOperacao RendimentoIndice { get; set; }

        public ConteudoCentralNavegacaoIsoBusViewModel ConteudoCentralNavegacaoViewModel
        {
            get { return (ConteudoCentralNavegacaoIsoBusViewModel)GetValue(ModeloApresentacaoProperty); }
            set { SetValue(ModeloApresentacaoProperty, value); }
        }

        /// <summary>
        /// Only loads the XAML; the view model, commands, components and actuator list are left
        /// unset on this path.
        /// </summary>
        public ConteudoCentralNavegacao()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Construction order matters: components must exist before AcompanharIndices, and the view
        /// model and list must exist before CriarAtuadores reads sections from it.
        /// </summary>
        [Injectable]
        public ConteudoCentralNavegacao(ConteudoCentralNavegacaoIsoBusViewModel conteudoCentralNavegacaoViewModel,
            SinglePrecisionScreenFactory singlePrecisionScreenFactory)
        {
            // Checked first because every following step reads the view model.
            Requires.NotNull(conteudoCentralNavegacaoViewModel, nameof(conteudoCentralNavegacaoViewModel));

            ConteudoCentralNavegacaoViewModel = conteudoCentralNavegacaoViewModel;

            comandoBtnOperacaoAtuadores = new SynchronizedCommand(TaskBtnOperacaoAtuadores);

            CriarComponentes(singlePrecisionScreenFactory);
            ConteudoCentralNavegacaoViewModel.AcompanharIndices(AreaTrabalhadaIndice.Dado, RendimentoIndice.Dado, VelocimetroComponent);
            CriarBotoes();

            Atuadores = new ObservableCollection<Atuador>();
            CriarAtuadores();

            // Loaded after all properties are filled, so the XAML bindings find the buttons,
            // indices and actuators already in place.
            InitializeComponent();
        }

        /// <summary>
        /// Clears the list and appends the view model's actuator for sections 1 through 12 in
        /// order, so index 0 holds section 1 and index 11 holds section 12.
        /// </summary>
        private Task CriarAtuadores()
        {
            Atuadores?.Clear();
            for (int i = 1; i <= 12; i++)
            {
                Atuadores.Add(ConteudoCentralNavegacaoViewModel.AtuadorDaSecao(i));
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Builds each map button; the order here only sets the order of creation, since each
        /// button is an independent property.
        /// </summary>
        private void CriarBotoes()
        {
            CriarBotao2D();
            CriarBotao3D();
            CriarBotaoGirarMenos();
            CriarBotaoGirarMais();
            CriarBotaoZoomMais();
            CriarBotaoZoomMenos();
            CriarBotaoCentralizar();
            CriarBotaoFechar();
            CriarBotaoVista();
        }

        /// <summary>
        /// Vista and Fechar both run TaskVistaFechar, so pressing either one swaps which of the two
        /// grids is shown.
        /// </summary>
        private Task CriarBotaoVista()
        {
            comandoBotaoInterativoVista = new SynchronizedCommand(TaskVistaFechar);
            BotaoInterativoVista = new ModeloApresentacaoBotaoInterativo(comandoBotaoInterativoVista);
            BotaoInterativoVista.Imagem = string.Format(
                CultureInfo.CurrentCulture,
                Root.ImagePrefix,
                "vista.png");
            BotaoInterativoVista.Titulo = "Vista";

            return Task.CompletedTask;
        }

        private Task CriarBotaoFechar()
        {
            comandoBotaoInterativoFechar = new SynchronizedCommand(TaskVistaFechar);
            BotaoInterativoFechar = new ModeloApresentacaoBotaoInterativo(comandoBotaoInterativoFechar);
            BotaoInterativoFechar.Imagem = string.Format(
                CultureInfo.CurrentCulture,
                Root.ImagePrefix,
                "fechar.png");
            BotaoInterativoFechar.Titulo = "Fechar";

            return Task.CompletedTask;
        }

        private Task CriarBotaoCentralizar()
        {
            comandoBotaoInterativoCentralizar = new SynchronizedCommand(TaskGuideModoNavegacao);
            BotaoInterativoCentralizar = new ModeloApresentacaoBotaoInterativo(comandoBotaoInterativoCentralizar);
            BotaoInterativoCentralizar.Imagem = string.Format(
                CultureInfo.CurrentCulture,
                Root.ImagePrefix,
                "centralizar.png");
            BotaoInterativoCentralizar.Titulo = "Centralizar";

            return Task.CompletedTask;
        }

        private Task CriarBotaoZoomMenos()
        {
            comandoBotaoInterativoZoomMenos = new SynchronizedCommand(TaskGuideZoom);
            BotaoInterativoZoomMenos = new ModeloApresentacaoBotaoInterativo(comandoBotaoInterativoZoomMenos);
            // Only the sign of this parameter is used by TaskGuideZoom: "-50000" parses to a
            // negative number and selects ZoomOut.
            BotaoInterativoZoomMenos.ParametroComando = "-50000";
            BotaoInterativoZoomMenos.Imagem = string.Format(
                CultureInfo.CurrentCulture,
                Root.ImagePrefix,
                "zoom-.png");
            BotaoInterativoZoomMenos.Titulo = "Zoom -";

            return Task.CompletedTask;
        }

        private Task CriarBotaoZoomMais()
        {
            comandoBotaoZoomMais = new SynchronizedCommand(TaskGuideZoom);
            BotaoInterativoZoomMais = new ModeloApresentacaoBotaoInterativo(comandoBotaoZoomMais);
            // "50000" parses to a positive number, so TaskGuideZoom calls ZoomIn.
            BotaoInterativoZoomMais.ParametroComando = "50000";
            BotaoInterativoZoomMais.Imagem = string.Format(
                CultureInfo.CurrentCulture,
                Root.ImagePrefix,
                "zoom+.png");
            BotaoInterativoZoomMais.Titulo = "Zoom +";

            return Task.CompletedTask;
        }

        private Task CriarBotaoGirarMais()
        {
            comandoBotaoInterativoGirarMais = new SynchronizedCommand(TaskGirarMais);
            BotaoInterativoGirarMais = new ModeloApresentacaoBotaoInterativo(comandoBotaoInterativoGirarMais);
            BotaoInterativoGirarMais.Imagem = string.Format(
                CultureInfo.CurrentCulture,
                Root.ImagePrefix,
                "girar+.png");
            BotaoInterativoGirarMais.Titulo = "Girar +";

            return Task.CompletedTask;
        }

        private Task CriarBotaoGirarMenos()
        {
            comandoBotaoInterativoGirarMenos = new SynchronizedCommand(TaskGirarMenos);
            BotaoInterativoGirarMenos = new ModeloApresentacaoBotaoInterativo(comandoBotaoInterativoGirarMenos);
            BotaoInterativoGirarMenos.Imagem = string.Format(
                CultureInfo.CurrentCulture,
                Root.ImagePrefix,
                "girar-.png");
            BotaoInterativoGirarMenos.Titulo = "Girar -";

            return Task.CompletedTask;
        }

        private Task CriarBotao3D()
        {
            comandoBotaoInterativo3D = new SynchronizedCommand(TaskGuide3DView);
            BotaoInterativo3D = new ModeloApresentacaoBotaoInterativo(comandoBotaoInterativo3D);
            BotaoInterativo3D.Imagem = string.Format(
                CultureInfo.CurrentCulture,
                Root.ImagePrefix,
                "3D.png");
            BotaoInterativo3D.Titulo = "3D";
            // "1" makes TaskGuide3DView set both PerspectiveMode and NavigationMode to true.
            BotaoInterativo3D.ParametroComando = "1";

            return Task.CompletedTask;
        }

        private Task CriarBotao2D()
        {
            comandoBotaoInterativo2D = new SynchronizedCommand(TaskGuide2DView);
            BotaoInterativo2D = new ModeloApresentacaoBotaoInterativo(comandoBotaoInterativo2D);
            BotaoInterativo2D.Imagem = string.Format(
                CultureInfo.CurrentCulture,
                Root.ImagePrefix,
                "2D.png");
            BotaoInterativo2D.Titulo = "2D";
            // "0" is not equal to "1", so TaskGuide2DView sets both PerspectiveMode and
            // NavigationMode to false.
            BotaoInterativo2D.ParametroComando = "0";

            return Task.CompletedTask;
        }

        /// <summary>
        /// Flips both grid flags: from the initial GridVista=true, GridFechar=false one press gives
        /// false/true, and a second press restores true/false.
        /// </summary>
        private Task TaskVistaFechar()
        {
            GridFechar = !GridFechar;
            GridVista = !GridVista;

            return Task.CompletedTask;
        }

        /// <summary>
        /// Turns the map by PassoGiro degrees: from a Rotation of 0, one Girar - gives -15, and one
        /// Girar + after it returns to 0.
        /// </summary>
        private Task TaskGirarMenos()
        {
            MapaShapeMaquinaUiComponent.Rotation -= PassoGiro;
            return Task.CompletedTask;
        }

        private Task TaskGirarMais()
        {
            MapaShapeMaquinaUiComponent.Rotation += PassoGiro;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Receives the command parameter from the actuator binding; a null or non-Atuador
        /// parameter is ignored, otherwise the view model toggles that actuator.
        /// </summary>
        public Task TaskBtnOperacaoAtuadores(object obj)
        {
            var atuador = obj as Atuador;

            if (atuador != null)
            {
                ConteudoCentralNavegacaoViewModel.AlternarAtuador(atuador);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Turns navigation mode on without touching PerspectiveMode, so a 3D view stays in
        /// perspective while recentering.
        /// </summary>
        private Task TaskGuideModoNavegacao()
        {
            MapaShapeMaquinaUiComponent.NavigationMode = true;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Parses with InvariantCulture so a string such as "50000" reads the same under any device
        /// culture; any value greater than zero zooms in, and zero or below zooms out.
        /// </summary>
        private Task TaskGuideZoom(object arg)
        {
            if (double.Parse((string)arg, CultureInfo.InvariantCulture) > 0) MapaShapeMaquinaUiComponent.ZoomIn();
            else MapaShapeMaquinaUiComponent.ZoomOut();
            return Task.CompletedTask;
        }

        private Task TaskGuide2DView(object arg)
        {
            // Chained assignment: NavigationMode gets the comparison result and PerspectiveMode
            // gets the same value, so "1" turns both on and any other string turns both off.
            MapaShapeMaquinaUiComponent.PerspectiveMode = MapaShapeMaquinaUiComponent.NavigationMode = (string)arg == "1";
            return Task.CompletedTask;
        }

        private Task TaskGuide3DView(object arg)
        {
            MapaShapeMaquinaUiComponent.PerspectiveMode = MapaShapeMaquinaUiComponent.NavigationMode = (string)arg == "1";
            return Task.CompletedTask;
        }

        /// <summary>
        /// Builds the two meta-operation indices, which differ only in title and unit ("ha" for
        /// worked area, "ha/h" for yield), both starting at 0.0 with the same value and status
        /// icons.
        /// </summary>
        private Task CriarComponentes(SinglePrecisionScreenFactory singlePrecisionScreenFactory)
        {
            AreaTrabalhadaIndice = new ModeloApresentacaoIndiceMetaOperacao(
                "Area Trabalhada",
                new ModeloApresentacaoDadoIndiceMetaOperacao(
                    string.Format(CultureInfo.CurrentCulture, imagePrefix, "icone_valorindice.png"),
                    0.0,
                    "ha",
                    0,
                    0,
                    0,
                    string.Format(CultureInfo.CurrentCulture, imagePrefix, "icone_valormetaok.png"),
                    string.Format(CultureInfo.CurrentCulture, imagePrefix, "icone_valormetaalerta.png"),
                    string.Format(CultureInfo.CurrentCulture, imagePrefix, "icone_valormetaaceitavel.png")));

            RendimentoIndice = new ModeloApresentacaoIndiceMetaOperacao(
                "Rendimento",
                new ModeloApresentacaoDadoIndiceMetaOperacao(
                    string.Format(CultureInfo.CurrentCulture, imagePrefix, "icone_valorindice.png"),
                    0.0,
                    "ha/h",
                    0,
                    0,
                    0,
                    string.Format(CultureInfo.CurrentCulture, imagePrefix, "icone_valormetaok.png"),
                    string.Format(CultureInfo.CurrentCulture, imagePrefix, "icone_valormetaalerta.png"),
                    string.Format(CultureInfo.CurrentCulture, imagePrefix, "icone_valormetaaceitavel.png")));

            // The speedometer is built from the injected screen factory and later passed to
            // AcompanharIndices along with the two index data objects.
            VelocimetroComponent = new VelocimetroComponent(singlePrecisionScreenFactory);

            return Task.CompletedTask;
        }

        /// <summary>
        /// Static callback required by BindableProperty.Create; it forwards the change to the
        /// instance so the PropertyChanged event names the CLR property.
        /// </summary>
        static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is ConteudoCentralNavegacao c)
                c.OnPropertyChanged(nameof(ConteudoCentralNavegacaoViewModel));
        }

        /// <summary>
        /// Releases the actuator command and the nine button commands; it relies on the injectable
        /// constructor having created all ten.
        /// </summary>
        public void Dispose()
        {
            comandoBtnOperacaoAtuadores.Dispose();
            comandoBotaoInterativo2D.Dispose();
            comandoBotaoInterativo3D.Dispose();
            comandoBotaoInterativoGirarMenos.Dispose();
            comandoBotaoInterativoGirarMais.Dispose();
            comandoBotaoZoomMais.Dispose();
            comandoBotaoInterativoCentralizar.Dispose();
            comandoBotaoInterativoFechar.Dispose();
            comandoBotaoInterativoVista.Dispose();
            comandoBotaoInterativoZoomMenos.Dispose();
        }
    }
}
