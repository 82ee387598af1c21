using PropertyChanged;
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Threading.Tasks;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Atuadores;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoIsoBus;
using Solribex.Infraestrutura.Dependency;
using Solribex.Validation;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components;
using Solribex.Presentation.View.Components.Application;
using Solribex.Drawing.Application.Screens.SinglePrecision;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Seletor;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoIsoBus
{
    /// <summary>
    /// Tela de navegação do conteúdo central IsoBus
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [AddINotifyPropertyChangedInterface]
    public partial class ConteudoCentralNavegacaoIsoBus : ContentView, IDisposable
    {
        /// <summary>
        /// {0} takes the image file name. Only the indicator icons in CriarComponentes use this
        /// template; the buttons format with Root.ImagePrefix.
        /// </summary>
        private string imagePrefix = "Solribex.Presentation.View.Layout.XamarinForms.Imagens.{0}";

        /// <summary>
        /// Quanto (graus) cada Girar gira o mapa
        /// </summary>
        private const double PassoGiro = 15;

        /// <summary>
        /// Unlike the other commands here, this one is built with SynchronizationBehavior.Enqueue.
        /// It receives the tapped Atuador as its parameter.
        /// </summary>
        private readonly SynchronizedCommand comandoBtnOperacaoAtuadores;

        /// <summary>
        /// Comando para vista do botão interativo 2D
        /// </summary>
        private SynchronizedCommand comandoBotaoInterativo2D;

        /// <summary>
        /// Comando para vista do botão interativo 3D
        /// </summary>
        private SynchronizedCommand comandoBotaoInterativo3D;

        /// <summary>
        /// Comando para vista do botão interativo girar menos
        /// </summary>
        private SynchronizedCommand comandoBotaoInterativoGirarMenos;

        /// <summary>
        /// Comando para vista do botão interativo girar mais
        /// </summary>
        private SynchronizedCommand comandoBotaoInterativoGirarMais;

        /// <summary>
        /// Comando para vista do botão interativo zoom ampliar
        /// </summary>
        private SynchronizedCommand comandoBotaoZoomMais;

        /// <summary>
        /// Comando para vista do botão interativo se centralizar
        /// </summary>
        private SynchronizedCommand comandoBotaoInterativoCentralizar;

        /// <summary>
        /// Comando para vista do botão interativo encurtar a vista
        /// </summary>
        private SynchronizedCommand comandoBotaoInterativoFechar;

        /// <summary>
        /// Comando para vista do botão interativo para ampliar a vista
        /// </summary>
        private SynchronizedCommand comandoBotaoInterativoVista;

        /// <summary>
        /// Comando para vista do botão interativo zoom para reduzir
        /// </summary>
        private SynchronizedCommand comandoBotaoInterativoZoomMenos;

        /// <summary>
        /// Construtor da tela de navegação IsoBus
        /// </summary>
        [Injectable]
        public ConteudoCentralNavegacaoIsoBus(
            ConteudoCentralNavegacaoIsoBusViewModel conteudoCentralNavegacaoViewModel,
            Solribex.Drawing.Application.Screens.SinglePrecision.SinglePrecisionScreenFactory singlePrecisionScreenFactory)
        {
            // Every later step in the constructor goes through the view model, so a null argument
            // is rejected before anything is built.
            Requires.NotNull(conteudoCentralNavegacaoViewModel, nameof(conteudoCentralNavegacaoViewModel));

            ConteudoCentralNavegacaoIsoBusViewModel = conteudoCentralNavegacaoViewModel;

            this.comandoBtnOperacaoAtuadores = new SynchronizedCommand(TaskBtnOperacaoAtuadores, SynchronizationBehavior.Enqueue); ;

            // This must run before AcompanharIndices. It creates AreaTrabalhadaIndice,
            // RendimentoIndice and VelocimetroComponent; reading .Dado before then would hit a
            // null.
            CriarComponentes(singlePrecisionScreenFactory);
            ConteudoCentralNavegacaoIsoBusViewModel.AcompanharIndices(AreaTrabalhadaIndice.Dado, RendimentoIndice.Dado, VelocimetroComponent);

            // The button models are filled before InitializeComponent, so the XAML bindings find
            // them already set when the view loads. The commands touch MapaShapeMaquinaUiComponent
            // only when they run, not when they are created.
            CriarBotoes();

            // The collection must exist before CriarAtuadores, which calls Add on it without a
            // null check. The returned task is already completed, so nothing needs awaiting.
            this.Atuadores = new ObservableCollection<Atuador>();
            this.CriarAtuadores();

            this.InitializeComponent();


        }

        /// <summary>
        /// Comando para btn operacao atuadores
        /// </summary>
        public System.Windows.Input.ICommand BtnOperacaoAtuadores { get => this.comandoBtnOperacaoAtuadores; }


        /// <summary>
        /// Propriedade boleana se deve exibir ou ocultar a Grid que Fechar
        /// </summary>
        public bool GridFechar { get; set; }

        /// <summary>
        /// Propriedade boleana para se deve exibir ou ocultar a Grid que exibe Vista
        /// </summary>
        public bool GridVista { get; set; } = true;

        /// <summary>
        /// Atuadores
        /// </summary>
        public ObservableCollection<Atuador> Atuadores { get; }

        /// <summary>
        /// Propriedade para a apresentacao tipo interativo 
        /// </summary>
        public ModeloApresentacaoBotaoInterativo BotaoInterativo2D { get; set; }

        /// <summary>
        /// Propriedade para a apresentacao tipo interativo para vista 3D
        /// </summary>
        public ModeloApresentacaoBotaoInterativo BotaoInterativo3D { get; set; }

        /// <summary>
        /// Propriedade para a apresentacao tipo interativo de Girar para esquerda
        /// </summary>
        public ModeloApresentacaoBotaoInterativo BotaoInterativoGirarMenos { get; set; }

        /// <summary>
        /// Propriedade para a apresentacao tipo interativa de girar para direita
        /// </summary>
        public ModeloApresentacaoBotaoInterativo BotaoInterativoGirarMais { get; set; }

        /// <summary>
        /// Propriedade para a apresentacao tipo interativa de Zoom diminuir
        /// </summary>
        public ModeloApresentacaoBotaoInterativo BotaoInterativoZoomMenos { get; set; }

        /// <summary>
        /// Propriedade para a apresentacao tipo interativa de Zoom aumentar
        /// </summary>
        public ModeloApresentacaoBotaoInterativo BotaoInterativoZoomMais { get; set; }

        /// <summary>
        /// Propriedade para a apresentacao tipo interativa de Centralizar
        /// </summary>
        public ModeloApresentacaoBotaoInterativo BotaoInterativoCentralizar { get; set; }

        /// <summary>
        /// Propriedade para a apresentacao tipo interativa de fechar vista
        /// </summary>
        public ModeloApresentacaoBotaoInterativo BotaoInterativoFechar { get; set; }

        /// <summary>
        /// Propriedade para a apresentacao tipo interativa de vista
        /// </summary>
        public ModeloApresentacaoBotaoInterativo BotaoInterativoVista { get; set; }

        /// <summary>
        /// Nodo de Velocimetro Component
        /// </summary>
        public VelocimetroComponent VelocimetroComponent { get; set; }

        /// <summary>
        /// AreaTrabalhadaIndice
        /// </summary>
        public ModeloApresentacaoIndiceMetaOperacao AreaTrabalhadaIndice { get; set; }

        /// <summary>
        /// RendimentoIndice
        /// </summary>
        public ModeloApresentacaoIndiceMetaOperacao RendimentoIndice { get; set; }

        /// <summary>
        /// ConteudoCentralNavegacaoIsoBusViewModel
        /// </summary>
        public ConteudoCentralNavegacaoIsoBusViewModel ConteudoCentralNavegacaoIsoBusViewModel { get; set; }

        /// <summary>
        /// CriarAtuadores
        /// </summary>
        private Task CriarAtuadores()
        {
            // Clearing first means a repeated call rebuilds the list instead of appending a second
            // set of twelve.
            this.Atuadores?.Clear();

            // There are fixed sections 1 to 12, and the 1-based section number is passed as is.
            // Atuadores[0] therefore holds section 1.
            for (int i = 1, ate12 = 12; i <= ate12; i += 1)
            {
                this.Atuadores.Add(ConteudoCentralNavegacaoIsoBusViewModel.AtuadorDaSecao(i));
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// CriarBotoes
        /// </summary>
        private void CriarBotoes()
        {
            // All the Criar methods finish synchronously and return completed tasks, so discarding
            // the tasks is harmless. The order only matters for which field each command lands in.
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
        /// CriarBotaoVista
        /// </summary>
        private Task CriarBotaoVista()
        {
            // Vista and Fechar share TaskVistaFechar. Either button flips both grids, so the pair
            // acts as one toggle.
            this.comandoBotaoInterativoVista = new SynchronizedCommand(TaskVistaFechar);
            this.BotaoInterativoVista = new ModeloApresentacaoBotaoInterativo(this.comandoBotaoInterativoVista);
            this.BotaoInterativoVista.Imagem = string.Format(CultureInfo.CurrentCulture, Root.ImagePrefix, "vista.png");
            this.BotaoInterativoVista.Titulo = "Vista";

            return Task.CompletedTask;
        }

        /// <summary>
        /// CriarBotaoFechar
        /// </summary>
        private Task CriarBotaoFechar()
        {
            this.comandoBotaoInterativoFechar = new SynchronizedCommand(TaskVistaFechar);
            this.BotaoInterativoFechar = new ModeloApresentacaoBotaoInterativo(this.comandoBotaoInterativoFechar);
            this.BotaoInterativoFechar.Imagem = string.Format(CultureInfo.CurrentCulture, Root.ImagePrefix, "fechar.png");
            this.BotaoInterativoFechar.Titulo = "Fechar";

            return Task.CompletedTask;
        }

        /// <summary>
        /// CriarBotaoCentralizar
        /// </summary>
        private Task CriarBotaoCentralizar()
        {
            this.comandoBotaoInterativoCentralizar = new SynchronizedCommand(TaskGuideModoNavegacao);
            this.BotaoInterativoCentralizar = new ModeloApresentacaoBotaoInterativo(this.comandoBotaoInterativoCentralizar);
            this.BotaoInterativoCentralizar.Imagem = string.Format(CultureInfo.CurrentCulture, Root.ImagePrefix, "centralizar.png");
            this.BotaoInterativoCentralizar.Titulo = "Centralizar";

            return Task.CompletedTask;
        }

        /// <summary>
        /// CriarBotaoZoomMenos
        /// </summary>
        private Task CriarBotaoZoomMenos()
        {
            this.comandoBotaoInterativoZoomMenos = new SynchronizedCommand(TaskGuideZoom);
            this.BotaoInterativoZoomMenos = new ModeloApresentacaoBotaoInterativo(this.comandoBotaoInterativoZoomMenos);
            // Only the sign of this value is used. TaskGuideZoom parses it and calls ZoomOut for
            // anything not above zero, so the magnitude 50000 has no effect.
            this.BotaoInterativoZoomMenos.ParametroComando = "-50000";
            this.BotaoInterativoZoomMenos.Imagem = string.Format(CultureInfo.CurrentCulture, Root.ImagePrefix, "zoom-.png");
            this.BotaoInterativoZoomMenos.Titulo = "Zoom -";

            return Task.CompletedTask;
        }

        /// <summary>
        /// CriarBotaoZoomMais
        /// </summary>
        private Task CriarBotaoZoomMais()
        {
            this.comandoBotaoZoomMais = new SynchronizedCommand(TaskGuideZoom);
            this.BotaoInterativoZoomMais = new ModeloApresentacaoBotaoInterativo(this.comandoBotaoZoomMais);
            // The value is parsed with the invariant culture and is positive, so TaskGuideZoom
            // calls ZoomIn.
            this.BotaoInterativoZoomMais.ParametroComando = "50000";
            this.BotaoInterativoZoomMais.Imagem = string.Format(CultureInfo.CurrentCulture, Root.ImagePrefix, "zoom+.png");
            this.BotaoInterativoZoomMais.Titulo = "Zoom +";
            return Task.CompletedTask;
        }

        /// <summary>
        /// CriarBotaoGirarMais
        /// </summary>
        private Task CriarBotaoGirarMais()
        {
            this.comandoBotaoInterativoGirarMais = new SynchronizedCommand(TaskGirarMais);
            this.BotaoInterativoGirarMais = new ModeloApresentacaoBotaoInterativo(this.comandoBotaoInterativoGirarMais);
            this.BotaoInterativoGirarMais.Imagem = string.Format(CultureInfo.CurrentCulture, Root.ImagePrefix, "girar+.png");
            this.BotaoInterativoGirarMais.Titulo = "Girar +";
            return Task.CompletedTask;
        }

        /// <summary>
        /// CriarBotaoGirarMenos
        /// </summary>
        private Task CriarBotaoGirarMenos()
        {
            this.comandoBotaoInterativoGirarMenos = new SynchronizedCommand(TaskGirarMenos);
            this.BotaoInterativoGirarMenos = new ModeloApresentacaoBotaoInterativo(this.comandoBotaoInterativoGirarMenos);
            this.BotaoInterativoGirarMenos.Imagem = string.Format(CultureInfo.CurrentCulture, Root.ImagePrefix, "girar-.png");
            this.BotaoInterativoGirarMenos.Titulo = "Girar -";

            return Task.CompletedTask;
        }

        /// <summary>
        /// CriarBotao3D
        /// </summary>
        private Task CriarBotao3D()
        {
            this.comandoBotaoInterativo3D = new SynchronizedCommand(TaskGuide3DView);
            this.BotaoInterativo3D = new ModeloApresentacaoBotaoInterativo(this.comandoBotaoInterativo3D);
            this.BotaoInterativo3D.Imagem = string.Format(CultureInfo.CurrentCulture, Root.ImagePrefix, "3D.png");
            this.BotaoInterativo3D.Titulo = "3D";
            // "1" is the value both view handlers compare against to select 3D. Any other string
            // gives 2D.
            this.BotaoInterativo3D.ParametroComando = "1";

            return Task.CompletedTask;
        }

        /// <summary>
        /// CriarBotao2D;
        /// </summary>
        private Task CriarBotao2D()
        {
            this.comandoBotaoInterativo2D = new SynchronizedCommand(TaskGuide2DView);
            this.BotaoInterativo2D = new ModeloApresentacaoBotaoInterativo(this.comandoBotaoInterativo2D);
            this.BotaoInterativo2D.Imagem = string.Format(CultureInfo.CurrentCulture, Root.ImagePrefix, "2D.png");
            this.BotaoInterativo2D.Titulo = "2D";
            // "0" does not equal "1", so this button always gives 2D even though it shares logic
            // with the 3D handler.
            this.BotaoInterativo2D.ParametroComando = "0";

            return Task.CompletedTask;
        }

        /// <summary>
        /// TaskVistaFechar, alterna a exibição das grids de vista e de fechar
        /// </summary>
        private Task TaskVistaFechar()
        {
            // GridVista starts true and GridFechar starts false. Flipping both on every call keeps
            // exactly one of them visible.
            this.GridFechar = !this.GridFechar;
            this.GridVista = !this.GridVista;

            return Task.CompletedTask;
        }

        /// <summary>
        /// TaskGirarMenos, comando de girar menos
        /// </summary>
        private Task TaskGirarMenos()
        {
            // Each tap subtracts 15 degrees from the current rotation, which is not wrapped. For
            // example, 0 becomes -15, then -30, and 24 taps reach -360.
            this.MapaShapeMaquinaUiComponent.Rotation -= PassoGiro;
            return Task.CompletedTask;
        }

        /// <summary>
        /// TaskGirarMais, comando de girar mais
        /// </summary>
        private Task TaskGirarMais()
        {
            // This mirrors TaskGirarMenos: +15 degrees per tap, accumulating without wrapping to
            // 0–360.
            this.MapaShapeMaquinaUiComponent.Rotation += PassoGiro;
            return Task.CompletedTask;
        }

        /// <summary>
        /// TaskBtnOperacaoAtuadores, alterna o estado do atuador
        /// </summary>
        public Task TaskBtnOperacaoAtuadores(object obj)
        {
            // A null parameter or one that is not an Atuador is ignored without error.
            var item = obj as Atuador;
            if (item != null)
            {
                ConteudoCentralNavegacaoIsoBusViewModel.AlternarAtuador(item);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// TaskGuideModoNavegacao
        /// </summary>
        private Task TaskGuideModoNavegacao()
        {
            // Only navigation mode is switched on here; PerspectiveMode is left as it was.
            // Switching to 2D later turns navigation mode off again.
            this.MapaShapeMaquinaUiComponent.NavigationMode = true;
            return Task.CompletedTask;
        }

        /// <summary>
        /// TaskGuideZoom
        /// </summary>
        private Task TaskGuideZoom(object arg)
        {
            // The parameter must be a string holding an invariant-culture number. Anything else
            // throws on the cast or in Parse. Zero counts as zoom out.
            if (double.Parse((string)arg, CultureInfo.InvariantCulture) > 0) this.MapaShapeMaquinaUiComponent.ZoomIn();
            else this.MapaShapeMaquinaUiComponent.ZoomOut();
            return Task.CompletedTask;
        }

        /// <summary>
        /// The mode comes from the parameter, not from which handler runs. This handler and
        /// TaskGuide3DView behave identically.
        /// </summary>
        private Task TaskGuide2DView(object arg) => this.DefinirPerspectiva((string)arg == "1");

        /// <summary>
        /// TaskGuide3DView
        /// </summary>
        private Task TaskGuide3DView(object arg) => this.DefinirPerspectiva((string)arg == "1");

        /// <summary>
        /// DefinirPerspectiva, a vista 3D (em perspectiva, seguindo o veículo) ou 2D
        /// </summary>
        private Task DefinirPerspectiva(bool tresD)
        {
            // Both flags take the same value. Choosing 2D therefore also ends the navigation mode
            // set by Centralizar, and choosing 3D turns it on.
            this.MapaShapeMaquinaUiComponent.PerspectiveMode = this.MapaShapeMaquinaUiComponent.NavigationMode = tresD;
            return Task.CompletedTask;
        }

        /// <summary>
        /// CriarComponentes
        /// </summary>
        private Task CriarComponentes(SinglePrecisionScreenFactory singlePrecisionScreenFactory)
        {
            // The index starts at zero with zero goals. Live values reach it through
            // AcompanharIndices, which receives its Dado.
            this.AreaTrabalhadaIndice = new ModeloApresentacaoIndiceMetaOperacao(
                "Area Trabalhada",
                new ModeloApresentacaoDadoIndiceMetaOperacao(
                    valorIndice: 0d,
                    unidadeMedidaIndice: "ha",
                    valorMeta: 0,
                    valorMetaOk: 0,
                    valorMetaAlerta: 0,
                    icone: string.Format(CultureInfo.CurrentCulture, imagePrefix, "icone_valorindice.png"),
                    iconeMetaOk: string.Format(CultureInfo.CurrentCulture, imagePrefix, "icone_valormetaok.png"),
                    iconeMetaAlerta: string.Format(CultureInfo.CurrentCulture, imagePrefix, "icone_valormetaalerta.png"),
                    iconeMetaInaceitavel: string.Format(CultureInfo.CurrentCulture, imagePrefix, "icone_valormetaaceitavel.png")));


            this.RendimentoIndice = new ModeloApresentacaoIndiceMetaOperacao(
                "Rendimento",
                new ModeloApresentacaoDadoIndiceMetaOperacao(
                    valorIndice: 0d,
                    unidadeMedidaIndice: "ha/h",
                    valorMeta: 0,
                    valorMetaOk: 0,
                    valorMetaAlerta: 0,
                    icone: string.Format(CultureInfo.CurrentCulture, imagePrefix, "icone_valorindice.png"),
                    iconeMetaOk: string.Format(CultureInfo.CurrentCulture, imagePrefix, "icone_valormetaok.png"),
                    iconeMetaAlerta: string.Format(CultureInfo.CurrentCulture, imagePrefix, "icone_valormetaalerta.png"),
                    iconeMetaInaceitavel: string.Format(CultureInfo.CurrentCulture, imagePrefix, "icone_valormetaaceitavel.png")));

            // The speedometer is drawn with the injected factory, which may be null here because
            // only the view model is checked.
            this.VelocimetroComponent = new VelocimetroComponent(singlePrecisionScreenFactory);

            return Task.CompletedTask;
        }

        private static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var conteudoCentralMaquinasView = bindable as ConteudoCentralNavegacaoIsoBus;
            if (conteudoCentralMaquinasView != null)
            {
                conteudoCentralMaquinasView.OnPropertyChanged(nameof(ConteudoCentralNavegacaoIsoBusViewModel));
            }
        }

        /// <inheritdoc />

        public void Dispose()
        {
            // The view owns all ten commands it created and releases each one. Calling Dispose
            // before the constructor finishes would hit null fields.
            this.comandoBtnOperacaoAtuadores.Dispose();
            this.comandoBotaoInterativo2D.Dispose();
            this.comandoBotaoInterativo3D.Dispose();
            this.comandoBotaoInterativoGirarMenos.Dispose();
            this.comandoBotaoInterativoGirarMais.Dispose();
            this.comandoBotaoZoomMais.Dispose();
            this.comandoBotaoInterativoCentralizar.Dispose();
            this.comandoBotaoInterativoFechar.Dispose();
            this.comandoBotaoInterativoVista.Dispose();
            this.comandoBotaoInterativoZoomMenos.Dispose();
        }
    }
}
