/*
 * Code-behind for a Xamarin.Forms view that hosts the machine map component and its navigation
 * buttons. The constructor takes the view model and makes it both the binding context and the
 * Conteudo property. It then wraps private handlers in SynchronizedCommand instances, and those
 * handlers drive the map (zoom, 2D/3D, aerial view), flip the view menu flag pair, or forward
 * realignment to the guidance controller's commands. A PropertyChanged subscription on the
 * guidance controller keeps the map's flag images in step with BandeirasVisiveis. Commands and
 * button models are built before InitializeComponent, and the first flag sync runs after it, once
 * the XAML-created map exists.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoTransistor;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Components;
using Solribex.Validation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoTransistor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [XamlFilePath("View\\ConteudosCentral\\ConteudoTransistorComGuia\\ConteudoCentralNavegacaoTransistor.xaml")]
    public partial class ConteudoCentralNavegacaoTransistor : ContentView
    {
        public ConteudoCentralNavegacaoTransistor(ConteudoCentralNavegacaoTransistorViewModel modeloApresentacao)
        {
            // The view model is dereferenced throughout the constructor and every handler, so a
            // null argument is rejected here before anything else runs.
            Requires.NotNull(modeloApresentacao, nameof(modeloApresentacao));
            BindingContext = Conteudo = modeloApresentacao;
            Device.SetFlags(new string[] { "Shapes_Experimental" });
            Conteudo = modeloApresentacao;
            // The command properties raise no change notification, so they are all assigned before
            // InitializeComponent builds the XAML that refers to them.
            BtnVistaSprayer = new SynchronizedCommand(TaskBtnVistaSprayer, SynchronizationBehavior.Discard);
            BtnFecharMenuVista = new SynchronizedCommand(TaskBtnFecharMenuVista, SynchronizationBehavior.Discard);
            BtnZoomIn = new SynchronizedCommand(ZoomIn, SynchronizationBehavior.Discard);
            BtnZoomOut = new SynchronizedCommand(ZoomOut, SynchronizationBehavior.Discard);
            BtnVistaAerea = new SynchronizedCommand(VistaAerea, SynchronizationBehavior.Discard);
            BtnPerspectivaDoisD = new SynchronizedCommand(PerspectivaDoisD, SynchronizationBehavior.Discard);
            BtnPerspectivaTresD = new SynchronizedCommand(PerspectivaTresD, SynchronizationBehavior.Discard);
            BtnManobra = new SynchronizedCommand(TaskBtnManobra, SynchronizationBehavior.Discard);
            BtnRealinharDireita = new SynchronizedCommand(TaskBtnRealinhamentoDireita, SynchronizationBehavior.Discard);
            BtnRealinharCentral = new SynchronizedCommand(TaskBtnRealinhamentoCentral, SynchronizationBehavior.Discard);
            BtnRealinharEsquerda = new SynchronizedCommand(TaskBtnRealinhamentoEsquerda, SynchronizationBehavior.Discard);
            BtnRealinharAcima = new SynchronizedCommand(TaskBtnRealinhamentoAcima, SynchronizationBehavior.Discard);
            BtnRealinharAbaixo = new SynchronizedCommand(TaskBtnRealinhamentoAbaixo, SynchronizationBehavior.Discard);
            ((INotifyPropertyChanged)Conteudo.ModeloAplicacaoControladorVeiculoGuia).PropertyChanged += (_, e) =>
            {
                // Only a BandeirasVisiveis change re-syncs the flag images; every other property
                // name from the guidance controller is ignored.
                if (e.PropertyName == nameof(Conteudo.ModeloAplicacaoControladorVeiculoGuia.BandeirasVisiveis)) TaskOcultarExibirBandeira();
            };
            // Both button models read their commands from Conteudo, so they must be built after
            // Conteudo is assigned above.
            BtnCancelarBussola();
            BtnConfirmarBussola();

            InitializeComponent();
            // The map component comes from the XAML, so the initial flag sync can only run after
            // InitializeComponent.
            TaskOcultarExibirBandeira();
        }

        /// <summary>
        /// Holds the value last passed to HideShowAllImages, always the negation of
        /// BandeirasVisiveis.
        /// </summary>
        private bool ocultarExibirImagemBandeira = false;

        public SynchronizedCommand BtnVistaSprayer { get; set; }
        public SynchronizedCommand BtnFecharMenuVista { get; set; }
        public SynchronizedCommand BtnZoomIn { get; set; }
        public SynchronizedCommand BtnZoomOut { get; set; }
        public SynchronizedCommand BtnVistaAerea { get; set; }
        public SynchronizedCommand BtnPerspectivaDoisD { get; set; }
        public SynchronizedCommand BtnPerspectivaTresD { get; set; }
        public SynchronizedCommand BtnManobra { get; set; }
        public SynchronizedCommand BtnRealinharDireita { get; set; }
        public SynchronizedCommand BtnRealinharCentral { get; set; }
        public SynchronizedCommand BtnRealinharEsquerda { get; set; }
        public SynchronizedCommand BtnRealinharAcima { get; set; }
        public SynchronizedCommand BtnRealinharAbaixo { get; set; }

        public ModeloApresentacaoBotaoInterativo ModeloApresentacaoBotaoInterativoCancelarBussola { get; set; }
        public ModeloApresentacaoBotaoInterativo ModeloApresentacaoBotaoInterativoConfirmarBussola { get; set; }

        /// <summary>
        /// Backed by a bindable property, so the getter casts the stored object back to the view
        /// model type.
        /// </summary>
        public ConteudoCentralNavegacaoTransistorViewModel Conteudo
        {
            get { return (ConteudoCentralNavegacaoTransistorViewModel)GetValue(ModeloApresentacaoProperty); }
            set { SetValue(ModeloApresentacaoProperty, value); }
        }

        /// <summary>
        /// Ignores any bindable that is not this view; otherwise it raises a change notification
        /// for Conteudo so that bindings on it re-read.
        /// </summary>
        private static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is ConteudoCentralNavegacaoTransistor modeloApresentacaoUI)
            {
                modeloApresentacaoUI.OnPropertyChanged(nameof(Conteudo));
            }
        }


        private void ZoomIn()
        {
            MapaShapeMaquinaUiComponent.ZoomIn();
        }

        private void TaskOcultarExibirBandeira()
        {
            // Example: BandeirasVisiveis true stores false here, and false is passed to the map
            // below.
            ocultarExibirImagemBandeira = !Conteudo.ModeloAplicacaoControladorVeiculoGuia.BandeirasVisiveis;
            MapaShapeMaquinaUiComponent.HideShowAllImages(ocultarExibirImagemBandeira);
        }

        private void ZoomOut()
        {
            MapaShapeMaquinaUiComponent.ZoomOut();
        }

        /// <summary>
        /// 2D turns off both NavigationMode and PerspectiveMode, then resets the view menu flags
        /// like the close button does.
        /// </summary>
        private void PerspectivaDoisD()
        {
            MapaShapeMaquinaUiComponent.NavigationMode = false;
            MapaShapeMaquinaUiComponent.PerspectiveMode = false;
            TaskBtnFecharMenuVista();

        }

        /// <summary>
        /// 3D turns on both modes, the mirror image of PerspectivaDoisD, and also resets the menu
        /// flags.
        /// </summary>
        private void PerspectivaTresD()
        {
            MapaShapeMaquinaUiComponent.NavigationMode = true;
            MapaShapeMaquinaUiComponent.PerspectiveMode = true;
            TaskBtnFecharMenuVista();
        }

        /// <summary>
        /// Aerial view clears only NavigationMode; PerspectiveMode keeps whatever value it had
        /// before VistaAerea is called.
        /// </summary>
        private void VistaAerea()
        {
            MapaShapeMaquinaUiComponent.NavigationMode = false;
            MapaShapeMaquinaUiComponent.VistaAerea();
            TaskBtnFecharMenuVista();
        }

        /// <summary>
        /// MenuVistaAbre and MenuVistaFecha act as a pair. This moves them from (true, false) to
        /// (false, true), and any other combination is left untouched, so a repeated tap does not
        /// flip them back.
        /// </summary>
        private void TaskBtnVistaSprayer()
        {
            if (Conteudo.MenuVistaAbre && !Conteudo.MenuVistaFecha)
            {
                Conteudo.MenuVistaAbre = false;
                Conteudo.MenuVistaFecha = true;
            }
        }

        /// <summary>
        /// The reverse move, from (false, true) to (true, false). The perspective and aerial
        /// handlers call it too, so picking a view returns the pair to its starting state.
        /// </summary>
        private void TaskBtnFecharMenuVista()
        {
            if (!Conteudo.MenuVistaAbre && Conteudo.MenuVistaFecha)
            {
                Conteudo.MenuVistaAbre = true;
                Conteudo.MenuVistaFecha = false;
            }
        }

        private void TaskBtnManobra()
        {
        }

        private void TaskBtnRealinhamentoAcima()
        {
        }

        private void TaskBtnRealinhamentoAbaixo()
        {
        }

        /// <summary>
        /// The realignment itself happens in the guidance controller's command; this handler only
        /// executes it with a fresh object as its parameter.
        /// </summary>
        private void TaskBtnRealinhamentoDireita()
        {
            Conteudo.ModeloAplicacaoControladorVeiculoGuia.ComandoRealinharDireita.Execute(new object());
        }

        private void TaskBtnRealinhamentoCentral()
        {
            Conteudo.ModeloAplicacaoControladorVeiculoGuia.ComandoRealinharCentro.Execute(new object());
        }

        private void TaskBtnRealinhamentoEsquerda()
        {
            Conteudo.ModeloAplicacaoControladorVeiculoGuia.ComandoRealinharEsquerda.Execute(new object());
        }

        /// <summary>
        /// Builds the cancel button's model from the view model's cancel command, with no zoom
        /// command and the button enabled.
        /// </summary>
        private void BtnCancelarBussola()
        {
            ModeloApresentacaoBotaoInterativoCancelarBussola = new ModeloApresentacaoBotaoInterativo(
                comando: Conteudo.ComandoCancelarBussola,
                imagemBotao: string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Pulverizacao.Sprayer.Imagens.icone_cancelar.png"),
                textoApresentarBotao: "Cancelar",
                comandoAtivarBotaoZoom: null,
                botaoHabilitado: true);

            // The property is replaced with a new instance, so a change notification is raised for
            // controls bound to it to pick it up.
            OnPropertyChanged(nameof(ModeloApresentacaoBotaoInterativoCancelarBussola));
        }

        /// <summary>
        /// Same construction as the cancel button, using the confirm command and its own image and
        /// text.
        /// </summary>
        private void BtnConfirmarBussola()
        {
            ModeloApresentacaoBotaoInterativoConfirmarBussola = new ModeloApresentacaoBotaoInterativo(
                comando: Conteudo.ComandoConfirmarBussola,
                imagemBotao: string.Format(CultureInfo.CurrentCulture, "Solribex.Aplicacao.Pulverizacao.Sprayer.Imagens.icone_confirmar.png"),
                textoApresentarBotao: "Confirmar",
                comandoAtivarBotaoZoom: null,
                botaoHabilitado: true);

            OnPropertyChanged(nameof(ModeloApresentacaoBotaoInterativoConfirmarBussola));
        }

        /// <summary>
        /// Tap handler that closes the compass menu.
        /// </summary>
        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // Taps whose sender is not a ProportionalGrid are ignored.
            if (!(sender is Solribex.Presentation.View.Layout.XamarinForms.Controls.ProportionalGrid scrollView))
            {
                return;
            }

            // Acts only while the compass menu flag is set: it clears the flag, then executes the
            // guidance controller's close command with false.
            if (Conteudo.MenuBussola)
            {
                Conteudo.MenuBussola = false;
                Conteudo.ModeloAplicacaoControladorVeiculoGuia.ComandoFecharBussolaTiroRecto.Execute(false);
            }
        }
    }
}
