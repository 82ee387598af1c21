// Stand-in for the maker's layout library (Seletor): the views of an index against its goal and of the operation
// summary; their values follow the models. No renderer.
using Solribex.Presentation.View.Components.Application;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Seletor
{
    public enum ModoExibicaoIndiceMetaOperacao
    {
        Completo,
        Limitacoes,
        Simplificado
    }

    public enum ModoExibicaoInformacaoProduto
    {
        Completo,
        Sucinto,
        Resumido
    }

    public class IndiceMetaOperacao : ContentView
    {
        public static readonly BindableProperty ModeloApresentacaoIndiceMetaOperacaoProperty =
            BindableProperty.Create(nameof(ModeloApresentacaoIndiceMetaOperacao), typeof(ModeloApresentacaoIndiceMetaOperacao), typeof(IndiceMetaOperacao),
                                    propertyChanged: (b, _, __) => ((IndiceMetaOperacao)b).Montar());

        public ModeloApresentacaoIndiceMetaOperacao ModeloApresentacaoIndiceMetaOperacao
        {
            get => (ModeloApresentacaoIndiceMetaOperacao)GetValue(ModeloApresentacaoIndiceMetaOperacaoProperty);
            set => SetValue(ModeloApresentacaoIndiceMetaOperacaoProperty, value);
        }

        /// <summary>Simplificado: sem o ícone da meta.</summary>
        public ModoExibicaoIndiceMetaOperacao ModoExibicaoIndiceMetaOperacao { get; set; }
        public double TamanhoFonteIndice { get; set; } = 25;
        public double TamanhoFonteTitulo { get; set; } = 18;

        private void Montar()
        {
            var modelo = ModeloApresentacaoIndiceMetaOperacao;
            if (modelo == null) { Content = null; return; }
            var valor = new Label { FontSize = TamanhoFonteIndice };
            valor.SetBinding(Label.TextProperty, new Binding(nameof(ModeloApresentacaoDadoIndiceMetaOperacao.ValorIndice), source: modelo.Dado,
                converter: new Converters.NumeroBrasileiroConverter(), converterParameter: "N2"));
            var meta = new Image { IsVisible = ModoExibicaoIndiceMetaOperacao != ModoExibicaoIndiceMetaOperacao.Simplificado };
            meta.SetBinding(Image.SourceProperty, new Binding(nameof(ModeloApresentacaoDadoIndiceMetaOperacao.IconeMeta), source: modelo.Dado, converter: new Converters.StringToImageSourceConverter()));
            Content = new StackLayout
            {
                Children =
                {
                    new Label { Text = modelo.Titulo, FontSize = TamanhoFonteTitulo },
                    new StackLayout { Orientation = StackOrientation.Horizontal, Children = { valor, new Label { Text = modelo.Dado.UnidadeMedidaIndice }, meta } }
                }
            };
        }
    }

    public class ResumoOperacao : ContentView
    {
        public static readonly BindableProperty ModeloApresentacaoResumoOperacaoProperty = Propriedade(nameof(ModeloApresentacaoResumoOperacao), typeof(IModeloApresentacaoResumoOperacao), null);
        public static readonly BindableProperty ModoExibicaoInformacaoProdutoProperty = Propriedade(nameof(ModoExibicaoInformacaoProduto), typeof(ModoExibicaoInformacaoProduto), ModoExibicaoInformacaoProduto.Completo);
        public static readonly BindableProperty TamanhoFonteTextoProperty = Propriedade(nameof(TamanhoFonteTexto), typeof(double), 14d);
        public static readonly BindableProperty CorTextoProperty = Propriedade(nameof(CorTexto), typeof(Color), Color.Default);

        public IModeloApresentacaoResumoOperacao ModeloApresentacaoResumoOperacao { get => (IModeloApresentacaoResumoOperacao)GetValue(ModeloApresentacaoResumoOperacaoProperty); set => SetValue(ModeloApresentacaoResumoOperacaoProperty, value); }

        /// <summary>Sucinto ou Resumido: só valor e unidade, sem as imagens.</summary>
        public ModoExibicaoInformacaoProduto ModoExibicaoInformacaoProduto { get => (ModoExibicaoInformacaoProduto)GetValue(ModoExibicaoInformacaoProdutoProperty); set => SetValue(ModoExibicaoInformacaoProdutoProperty, value); }
        public double TamanhoFonteTexto { get => (double)GetValue(TamanhoFonteTextoProperty); set => SetValue(TamanhoFonteTextoProperty, value); }
        public Color CorTexto { get => (Color)GetValue(CorTextoProperty); set => SetValue(CorTextoProperty, value); }

        private static BindableProperty Propriedade(string nome, System.Type tipo, object padrao) =>
            BindableProperty.Create(nome, tipo, typeof(ResumoOperacao), padrao, propertyChanged: (b, _, __) => ((ResumoOperacao)b).Montar());

        private void Montar()
        {
            var linhas = new StackLayout();
            foreach (var dado in ModeloApresentacaoResumoOperacao?.Dados ?? new System.Collections.ObjectModel.ObservableCollection<IModeloApresentacaoDadoResumoOperacao>())
            {
                var valor = new Label { FontSize = TamanhoFonteTexto, TextColor = CorTexto };
                valor.SetBinding(Label.TextProperty, new Binding(nameof(IModeloApresentacaoDadoResumoOperacao.Valor), source: dado));
                var linha = new StackLayout { Orientation = StackOrientation.Horizontal };
                if (ModoExibicaoInformacaoProduto == ModoExibicaoInformacaoProduto.Completo && !string.IsNullOrEmpty(dado.Imagem))
                    linha.Children.Add(new Image { Source = ImageSource.FromResource(dado.Imagem) });
                linha.Children.Add(valor);
                linha.Children.Add(new Label { Text = dado.UnidadeMedida, FontSize = TamanhoFonteTexto, TextColor = CorTexto });
                linhas.Children.Add(linha);
            }
            Content = linhas;
        }
    }
}
