// Stand-in for the maker's layout library (Seletor): the interactive buttons. Each shows its model (image, title, the
// colours of its state), is enabled while the model is active, and a tap runs the model (Executar). No renderer.
using System.ComponentModel;
using Solribex.Presentation.View.Components;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Seletor
{
    public abstract class BotaoInterativoBase : ContentView
    {
        public static readonly BindableProperty CorFundoProperty = Propriedade(nameof(CorFundo), typeof(Color), Color.Default);
        public static readonly BindableProperty CorTituloProperty = Propriedade(nameof(CorTitulo), typeof(Color), Color.Default);
        public static readonly BindableProperty CorBordaProperty = Propriedade(nameof(CorBorda), typeof(Color), Color.Default);
        public static readonly BindableProperty CornerRadiusProperty = Propriedade(nameof(CornerRadius), typeof(float), -1f);
        public static readonly BindableProperty HasShadowProperty = Propriedade(nameof(HasShadow), typeof(bool), false);
        public static readonly BindableProperty TamanhoFonteTituloProperty = Propriedade(nameof(TamanhoFonteTitulo), typeof(double), 14d);
        public static readonly BindableProperty AtributoFonteTituloProperty = Propriedade(nameof(AtributoFonteTitulo), typeof(FontAttributes), FontAttributes.None);
        public static readonly BindableProperty PressedColorProperty = Propriedade(nameof(PressedColor), typeof(Color), Color.Default);

        private readonly Frame moldura = new Frame { Padding = new Thickness(0) };
        private readonly Image imagem = new Image();
        private readonly Label titulo = new Label { HorizontalTextAlignment = TextAlignment.Center };
        private ModeloApresentacaoBotaoInterativo observado;

        protected BotaoInterativoBase()
        {
            moldura.Content = new StackLayout { Children = { imagem, titulo } };
            Content = moldura;
            GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => Modelo?.Executar()) });
            Atualizar();
        }

        public Color CorFundo { get => (Color)GetValue(CorFundoProperty); set => SetValue(CorFundoProperty, value); }
        public Color CorTitulo { get => (Color)GetValue(CorTituloProperty); set => SetValue(CorTituloProperty, value); }
        public Color CorBorda { get => (Color)GetValue(CorBordaProperty); set => SetValue(CorBordaProperty, value); }
        public float CornerRadius { get => (float)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
        public bool HasShadow { get => (bool)GetValue(HasShadowProperty); set => SetValue(HasShadowProperty, value); }
        public double TamanhoFonteTitulo { get => (double)GetValue(TamanhoFonteTituloProperty); set => SetValue(TamanhoFonteTituloProperty, value); }
        public FontAttributes AtributoFonteTitulo { get => (FontAttributes)GetValue(AtributoFonteTituloProperty); set => SetValue(AtributoFonteTituloProperty, value); }
        public Color PressedColor { get => (Color)GetValue(PressedColorProperty); set => SetValue(PressedColorProperty, value); }

        /// <summary>O modelo que o botão mostra e executa.</summary>
        protected abstract ModeloApresentacaoBotaoInterativo Modelo { get; }

        /// <summary>O modelo está selecionado (botões de duas fases e Power).</summary>
        protected bool Selecionado =>
            Modelo is ModeloApresentacaoBotaoInterativoBiFasico biFasico ? biFasico.Selecionado
            : Modelo is ModeloApresentacaoBotaoPower power && power.Selecionado;

        protected virtual Color CorFundoAtual => CorFundo;

        protected virtual Color CorTituloAtual => CorTitulo;

        protected static BindableProperty Propriedade(string nome, System.Type tipo, object padrao) =>
            BindableProperty.Create(nome, tipo, typeof(BotaoInterativoBase), padrao, propertyChanged: (b, _, __) => ((BotaoInterativoBase)b).Atualizar());

        /// <summary>Passa a mostrar o modelo atual (e a seguir suas mudanças).</summary>
        protected void Atualizar()
        {
            if (!ReferenceEquals(observado, Modelo))
            {
                if (observado != null) observado.PropertyChanged -= ModeloPropertyChanged;
                observado = Modelo;
                if (observado != null) observado.PropertyChanged += ModeloPropertyChanged;
            }
            var biFasico = Modelo as ModeloApresentacaoBotaoInterativoBiFasico;
            var id = biFasico != null ? biFasico.ImagemAtual : Modelo?.Imagem;
            imagem.Source = string.IsNullOrEmpty(id) ? null : ImageSource.FromResource(id);
            imagem.IsVisible = imagem.Source != null;
            titulo.Text = Modelo?.Titulo;
            titulo.TextColor = CorTituloAtual;
            titulo.FontSize = TamanhoFonteTitulo;
            titulo.FontAttributes = AtributoFonteTitulo;
            moldura.BackgroundColor = CorFundoAtual;
            moldura.BorderColor = CorBorda;
            moldura.CornerRadius = CornerRadius;
            moldura.HasShadow = HasShadow;
            IsEnabled = Modelo?.Ativo ?? false;
        }

        private void ModeloPropertyChanged(object sender, PropertyChangedEventArgs e) => Atualizar();
    }

    public class BotaoInterativo : BotaoInterativoBase
    {
        public static readonly BindableProperty ModeloApresentacaoBotaoInterativoProperty =
            BindableProperty.Create(nameof(ModeloApresentacaoBotaoInterativo), typeof(ModeloApresentacaoBotaoInterativo), typeof(BotaoInterativo),
                                    propertyChanged: (b, _, __) => ((BotaoInterativo)b).Atualizar());

        public ModeloApresentacaoBotaoInterativo ModeloApresentacaoBotaoInterativo
        {
            get => (ModeloApresentacaoBotaoInterativo)GetValue(ModeloApresentacaoBotaoInterativoProperty);
            set => SetValue(ModeloApresentacaoBotaoInterativoProperty, value);
        }

        protected override ModeloApresentacaoBotaoInterativo Modelo => ModeloApresentacaoBotaoInterativo;
    }

    /// <summary>Botão com as cores do estado selecionado.</summary>
    public abstract class BotaoInterativoSelecionavelBase : BotaoInterativoBase
    {
        public static readonly BindableProperty CorFundoSelecionadoProperty = Propriedade(nameof(CorFundoSelecionado), typeof(Color), Color.Default);
        public static readonly BindableProperty CorTituloSelecionadoProperty = Propriedade(nameof(CorTituloSelecionado), typeof(Color), Color.Default);
        public static readonly BindableProperty ModeloApresentacaoBotaoInterativoSelecionavelProperty =
            Propriedade(nameof(ModeloApresentacaoBotaoInterativoSelecionavel), typeof(ModeloApresentacaoBotaoInterativoSelecionavel), null);

        public Color CorFundoSelecionado { get => (Color)GetValue(CorFundoSelecionadoProperty); set => SetValue(CorFundoSelecionadoProperty, value); }
        public Color CorTituloSelecionado { get => (Color)GetValue(CorTituloSelecionadoProperty); set => SetValue(CorTituloSelecionadoProperty, value); }

        public ModeloApresentacaoBotaoInterativoSelecionavel ModeloApresentacaoBotaoInterativoSelecionavel
        {
            get => (ModeloApresentacaoBotaoInterativoSelecionavel)GetValue(ModeloApresentacaoBotaoInterativoSelecionavelProperty);
            set => SetValue(ModeloApresentacaoBotaoInterativoSelecionavelProperty, value);
        }

        protected override ModeloApresentacaoBotaoInterativo Modelo => ModeloApresentacaoBotaoInterativoSelecionavel;

        protected override Color CorFundoAtual => Selecionado ? CorFundoSelecionado : CorFundo;

        protected override Color CorTituloAtual => Selecionado ? CorTituloSelecionado : CorTitulo;
    }

    public class BotaoInterativoSelecionavel : BotaoInterativoSelecionavelBase
    {
    }
}
