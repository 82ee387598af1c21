// Stand-in for the maker's layout library: a settings table, a title band over the view given as ListaItens. No renderer.
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Pages.Configuracao
{
    public enum EnumTipoLarguraItens
    {
        Proporcional,
        Fixa
    }

    /// <summary>A title (Titulo) over the items view (ListaItens).</summary>
    public class TabelaConfiguracao : ContentView
    {
        public static readonly BindableProperty TituloProperty = Criar(nameof(Titulo), typeof(string), null);
        public static readonly BindableProperty ListaItensProperty = Criar(nameof(ListaItens), typeof(Xamarin.Forms.View), null);
        public static readonly BindableProperty CorFundoItemProperty = Criar(nameof(CorFundoItem), typeof(Color), Color.Default);
        public static readonly BindableProperty CorFundoTituloProperty = Criar(nameof(CorFundoTitulo), typeof(Color), Color.Default);
        public static readonly BindableProperty CorTituloProperty = Criar(nameof(CorTitulo), typeof(Color), Color.Default);
        public static readonly BindableProperty RaioBordaProperty = Criar(nameof(RaioBorda), typeof(double), 0.0);
        public static readonly BindableProperty TamanhoFonteTituloProperty = Criar(nameof(TamanhoFonteTitulo), typeof(double), 20.0);
        public static readonly BindableProperty TipoLarguraItensProperty = Criar(nameof(TipoLarguraItens), typeof(EnumTipoLarguraItens), EnumTipoLarguraItens.Proporcional);

        private readonly Label titulo = new Label();
        private readonly ContentView itens = new ContentView();

        public TabelaConfiguracao()
        {
            Content = new StackLayout { Children = { titulo, itens } };
            Atualizar();
        }

        public string Titulo { get => (string)GetValue(TituloProperty); set => SetValue(TituloProperty, value); }
        public Xamarin.Forms.View ListaItens { get => (Xamarin.Forms.View)GetValue(ListaItensProperty); set => SetValue(ListaItensProperty, value); }
        public Color CorFundoItem { get => (Color)GetValue(CorFundoItemProperty); set => SetValue(CorFundoItemProperty, value); }
        public Color CorFundoTitulo { get => (Color)GetValue(CorFundoTituloProperty); set => SetValue(CorFundoTituloProperty, value); }
        public Color CorTitulo { get => (Color)GetValue(CorTituloProperty); set => SetValue(CorTituloProperty, value); }
        public double RaioBorda { get => (double)GetValue(RaioBordaProperty); set => SetValue(RaioBordaProperty, value); }
        public double TamanhoFonteTitulo { get => (double)GetValue(TamanhoFonteTituloProperty); set => SetValue(TamanhoFonteTituloProperty, value); }
        public EnumTipoLarguraItens TipoLarguraItens { get => (EnumTipoLarguraItens)GetValue(TipoLarguraItensProperty); set => SetValue(TipoLarguraItensProperty, value); }

        private void Atualizar()
        {
            titulo.Text = Titulo;
            titulo.TextColor = CorTitulo;
            titulo.BackgroundColor = CorFundoTitulo;
            titulo.FontSize = TamanhoFonteTitulo;
            itens.BackgroundColor = CorFundoItem;
            if (!ReferenceEquals(itens.Content, ListaItens)) itens.Content = ListaItens;
        }

        private static BindableProperty Criar(string nome, System.Type tipo, object padrao) =>
            BindableProperty.Create(nome, tipo, typeof(TabelaConfiguracao), padrao, propertyChanged: (b, o, n) => ((TabelaConfiguracao)b).Atualizar());
    }
}
