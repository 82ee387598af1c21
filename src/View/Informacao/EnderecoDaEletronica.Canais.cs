/*
 * Builds the channel tiles of the electronics address page in code. The constructor loads the XAML
 * and then adds one tile per channel of the view model's Canais list. Each tile is a frame holding
 * a label. The label shows the channel object itself. The frame's colour follows the view model's
 * EstadoBotaoAtuador through the "ConverterNodo" converter. ObterRecurso finds that converter in
 * the page resources first and then in the application resources.
 */
using Solribex.Aplicacao.Pulverizacao.Sprayer.Conversor;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Informacao;
using Solribex.Presentation.View.UseCase;
using Solribex.Mathematics.Model;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Informacao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EnderecoDaEletronica : ContentPage, PresenterBase<EnderecoDaEletronicaViewModel, Void, Void>
    {
        public EnderecoDaEletronica()
        {
            InitializeComponent();

            // This must run after InitializeComponent, because CanaisDataTemplate is a XAML-named
            // element that InitializeComponent assigns.
            CarregarDataTemplateCanais();
        }

        /// <summary>
        /// Carrega os controles de canal seguindo informações vindas da aplicação
        /// </summary>
        public void CarregarDataTemplateCanais()
        {
            var canais = ModeloApresentacao.Canais;

            for (int i = 0; i < canais.Count; i++)
            {
                var texto = new ProportionalLabel
                {
                    FontSize = 20,
                    HorizontalTextAlignment = TextAlignment.Center,
                    TextColor = Color.FromRgb(250, 250, 250),
                    VerticalTextAlignment = TextAlignment.Center,
                };
                // The path "." binds to the whole binding context, which is the frame's channel
                // item, so the label shows that item as text.
                texto.SetBinding(Label.TextProperty, ".");

                var canal = new ProportionalFrame()
                {
                    BindingContext = canais[i],
                    CornerRadius = 8,
                    HasShadow = true,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Content = texto
                };
                // Because the source is the page, the path resolves from the page rather than from
                // the channel, so every tile gets the same colour, driven by EstadoBotaoAtuador.
                canal.SetBinding(BackgroundColorProperty, new Binding("ModeloApresentacao.EstadoBotaoAtuador", converter: (IValueConverter)ObterRecurso("ConverterNodo"), source: this));

                CanaisDataTemplate.Children.Add(canal);
            }
        }

        private object ObterRecurso(string chave)
        {
            // Resources on the page come before resources on the application, so a page entry with
            // the same key overrides the application's entry.
            if (Resources != null && Resources.TryGetValue(chave, out var recurso))
                return recurso;

            return Application.Current?.Resources[chave];
        }
    }
}
