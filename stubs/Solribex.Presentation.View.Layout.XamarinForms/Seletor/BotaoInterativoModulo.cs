// Stand-in for the maker's layout library (Seletor): the module button (Sistema, GPS, Comando...): its title, image and
// data lines (values follow the model); a tap opens its context menu (MenuContexto) with the menu settings. The
// controller button is the same with the controller's look. No renderer.
using Rg.Plugins.Popup.Services;
using Solribex.Presentation.View.Components.Application;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Seletor
{
    public enum ModoExibicaoBotaoInterativoMenu
    {
        BotaoAncora,
        Horizontal,
        Vertical
    }

    public enum AtributoTexto
    {
        Normal,
        Bold,
        MacCinza
    }

    public class BotaoInterativoModulo : ContentView
    {
        public static readonly BindableProperty ModeloApresentacaoBotaoInterativoMenuProperty =
            BindableProperty.Create(nameof(ModeloApresentacaoBotaoInterativoMenu), typeof(ModeloApresentacaoBotaoInterativoMenu), typeof(BotaoInterativoModulo),
                                    propertyChanged: (b, _, __) => ((BotaoInterativoModulo)b).Montar());

        public BotaoInterativoModulo()
        {
            GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(AbrirMenu) });
        }

        public ModeloApresentacaoBotaoInterativoMenu ModeloApresentacaoBotaoInterativoMenu
        {
            get => (ModeloApresentacaoBotaoInterativoMenu)GetValue(ModeloApresentacaoBotaoInterativoMenuProperty);
            set => SetValue(ModeloApresentacaoBotaoInterativoMenuProperty, value);
        }

        public ModoExibicaoBotaoInterativoMenu ModoExibicaoBotaoInterativoMenu { get; set; }
        public Color CorTitulo { get; set; } = Color.Default;
        public AlinhamentoTexto AlinhamentoItensMenu { get; set; }
        public AlinhamentoTexto AlinhamentoTituloMenu { get; set; } = AlinhamentoTexto.Center;
        public AtributoTexto AtributoItemMenu { get; set; }
        public AtributoTexto AtributoTituloMenu { get; set; }
        public Color CorFundoItemMenu { get; set; } = Color.Default;
        public Color CorFundoTituloMenu { get; set; } = Color.Default;
        public Color CorTituloMenu { get; set; } = Color.Default;
        public Thickness MargemDosItensMenu { get; set; }
        public double TamanhoFonteItemMenu { get; set; } = 24;

        private void Montar()
        {
            var modelo = ModeloApresentacaoBotaoInterativoMenu;
            var dados = new StackLayout { Orientation = ModoExibicaoBotaoInterativoMenu == ModoExibicaoBotaoInterativoMenu.Horizontal ? StackOrientation.Horizontal : StackOrientation.Vertical };
            foreach (var dado in modelo?.Dados ?? new System.Collections.ObjectModel.ObservableCollection<IModeloApresentacaoDadoBotaoInterativoMenu>())
            {
                var valor = new Label();
                valor.SetBinding(Label.TextProperty, new Binding(nameof(IModeloApresentacaoDadoBotaoInterativoMenu.Valor), source: dado));
                dados.Children.Add(new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Children = { new Image { Source = string.IsNullOrEmpty(dado.Imagem) ? null : ImageSource.FromResource(dado.Imagem) }, valor, new Label { Text = dado.UnidadeMedida } }
                });
            }
            var titulo = new Label { TextColor = CorTitulo };
            titulo.SetBinding(Label.TextProperty, new Binding(nameof(ModeloApresentacaoBotaoInterativoMenu.Titulo), source: modelo));
            var imagem = new Image();
            imagem.SetBinding(Image.SourceProperty, new Binding(nameof(ModeloApresentacaoBotaoInterativoMenu.Imagem), source: modelo, converter: new Converters.StringToImageSourceConverter()));
            Content = new StackLayout { Children = { titulo, imagem, dados } };
        }

        private void AbrirMenu()
        {
            var menu = ModeloApresentacaoBotaoInterativoMenu?.MenuContexto;
            if (menu == null) return;
            PopupNavigation.Instance.PushAsync(new MenuContexto(menu, this)
            {
                AlinhamentoTitulo = AlinhamentoTituloMenu,
                CorFundoTitulo = CorFundoTituloMenu,
                MargemDosItens = MargemDosItensMenu,
                TamanhoFonteItem = TamanhoFonteItemMenu
            }, true);
        }
    }

    public class BotaoInterativoControlador : BotaoInterativoModulo
    {
    }
}
