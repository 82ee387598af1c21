/*
 * Builds the calibration-information page entirely in code, with no XAML. The page is a header row
 * above a content area, both laid out with proportional star-sized grids. The content area holds a
 * framed table of five label and value pairs, a column of four buttons whose colours follow their
 * states, and a confirm button. Every binding uses the page itself as its source, with paths
 * starting at "ModeloApresentacao.", so the view model must be assigned before this code runs.
 */
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Teste;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Conversor;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Traducao;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.Cabecalhos;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Teste
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TesteDeCalibracaoDoComandoInformacao : ContentPage,
        PresenterBase<
            TesteDeCalibracaoDoComandoInformacaoViewModel,
            SessaoUsuario,
            Void>
    {
        /// <summary>
        /// Set to the page itself as the first step of InitializeComponent.
        /// </summary>
        private ContentPage TelaTesteDeCalibracaoDoComandoInformacao;

        /// <summary>
        /// The constructor assigns ModeloApresentacao before calling this, so each binding whose
        /// source is the page resolves the view model path when the binding is applied.
        /// </summary>
        private void InitializeComponent()
        {
            TelaTesteDeCalibracaoDoComandoInformacao = this;
            NavigationPage.SetHasNavigationBar(this, false);

            var conversor = new EstadosDoBotaoToBgColorConverter
            {
                CorEstadoDesabilitado = Color.FromHex("#323232"),
                CorEstadoErro = Color.FromHex("#E20613"),
                CorEstadoNormal = Color.FromHex("#FFFFFF"),
                CorEstadoPressionado = Color.FromHex("#F6A500")
            };
            Resources.Add("ConverterNodo", conversor);

            var grade = new ProportionalGrid
            {
                BackgroundColor = Color.FromHex("#EFEFEF"),
                RowDefinitions = Linhas(0.108, 0.892)
            };

            var cabecalho = new Cabecalho { TipoCabecalho = EnumTipoHeader.Voltar };
            Grid.SetRow(cabecalho, 0);
            cabecalho.SetBinding(Cabecalho.ComandoVoltarProperty, new Binding("ModeloApresentacao.BtnVoltar", source: this));
            cabecalho.SetValue(Cabecalho.TextoCentralProperty, ListaTextos.TesteDeCalibracaoDoComandoInformacaoTitulo);
            grade.Children.Add(cabecalho);

            var conteudo = new ProportionalGrid
            {
                ColumnDefinitions = Colunas(0.078, 0.293, 0.254, 0.297, 0.078),
                RowDefinitions = Linhas(0.098, 0.664, 0.098, 0.090, 0.050)
            };
            Grid.SetRow(conteudo, 1);

            var painel = new ProportionalGrid
            {
                ColumnDefinitions = Colunas(0.648, 0.037, 0.315)
            };
            Grid.SetRow(painel, 1);
            Grid.SetColumn(painel, 1);
            Grid.SetColumnSpan(painel, 3);

            var quadroInformacoes = new ProportionalFrame
            {
                BackgroundColor = Color.FromHex("#FAFAFA"),
                BorderColor = Color.FromHex("#323232"),
                CornerRadius = 5,
                HasShadow = true,
                IsClippedToBounds = true
            };
            Grid.SetColumn(quadroInformacoes, 0);

            var informacoes = new ProportionalGrid
            {
                ColumnDefinitions = Colunas(0.014, 0.686, 0.286, 0.014),
                RowDefinitions = Linhas(0.118, 0.176, 0.176, 0.176, 0.176, 0.176)
            };

            var tituloInformacoes = new ProportionalLabel
            {
                FontSize = 20,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = ListaTextos.TesteDeCalibracaoDoComandoInformacaoFrameInformacoesTitulo,
                TextColor = Color.White,
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center
            };
            Grid.SetRow(tituloInformacoes, 1);
            Grid.SetColumn(tituloInformacoes, 1);

            var quadroTitulo = new ProportionalFrame
            {
                BackgroundColor = Color.FromHex("#323232"),
                Content = tituloInformacoes
            };
            Grid.SetColumnSpan(quadroTitulo, 4);
            informacoes.Children.Add(quadroTitulo);

            AdicionarInformacao(informacoes, 1, ListaTextos.TesteDeCalibracaoDoComandoInformacaoVelocidadeDeSimulacao, "VelocidadeDeSimulacao");
            AdicionarInformacao(informacoes, 2, ListaTextos.TesteDeCalibracaoDoComandoInformacaoDoseTeorica, "DoseTeorica");
            AdicionarInformacao(informacoes, 3, ListaTextos.TesteDeCalibracaoDoComandoInformacaoLarguraTotalDaBarra, "LarguraTotalDaBarra");
            AdicionarInformacao(informacoes, 4, ListaTextos.TesteDeCalibracaoDoComandoInformacaoPulsosAtuaisDoFluxometro, "PulsosAtuaisDoFluxometro");
            AdicionarInformacao(informacoes, 5, ListaTextos.TesteDeCalibracaoDoComandoInformacaoQuantidadeDeBicos, "QuantidadeDeBicos");

            quadroInformacoes.Content = informacoes;
            painel.Children.Add(quadroInformacoes);

            var botoes = new ProportionalGrid
            {
                RowDefinitions = Linhas(0.042, 0.135, 0.125, 0.135, 0.125, 0.135, 0.125, 0.135, 0.042)
            };
            Grid.SetColumn(botoes, 2);
            botoes.Children.Add(CriarBotao(conversor, 1, "EstadoBtnPulsosDoFluxometro", "BtnPulsosDoFluxometro",
                ListaTextos.TesteDeCalibracaoDoComandoInformacaoBtnPulsosDoFluxometro));
            botoes.Children.Add(CriarBotao(conversor, 3, "EstadoBtnLarguraDasSecoes", "BtnLarguraDasSecoes",
                ListaTextos.TesteDeCalibracaoDoComandoInformacaoBtnLarguraDasSecoes));
            botoes.Children.Add(CriarBotao(conversor, 5, "EstadoBtnDoseTeorica", "BtnDoseTeorica",
                ListaTextos.TesteDeCalibracaoDoComandoInformacaoBtnDoseTeorica));
            botoes.Children.Add(CriarBotao(conversor, 7, "EstadoBtnVelocidadeDeSimulacao", "BtnVelocidadeDeSimulacao",
                ListaTextos.TesteDeCalibracaoDoComandoInformacaoBtnVelocidadeDeSimulacao));
            painel.Children.Add(botoes);

            conteudo.Children.Add(painel);

            var areaConfirmar = new ProportionalGrid();
            Grid.SetRow(areaConfirmar, 3);
            Grid.SetColumn(areaConfirmar, 2);

            var textoConfirmar = new ProportionalLabel
            {
                FontSize = 28,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = ListaTextos.TesteDeCalibracaoDoComandoInformacaoBtnConfirmarInformacoes,
                TextColor = Color.White,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };

            var botaoConfirmar = new ProportionalFrame
            {
                BackgroundColor = Color.FromHex("#789720"),
                CornerRadius = 5,
                HasShadow = true,
                Content = textoConfirmar
            };
            botaoConfirmar.SetBinding(VisualElement.IsEnabledProperty, new Binding("ModeloApresentacao.UILivre", source: this));
            var toqueConfirmar = new TapGestureRecognizer();
            toqueConfirmar.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ModeloApresentacao.BtnTesteDeCalibracao", source: this));
            botaoConfirmar.GestureRecognizers.Add(toqueConfirmar);

            areaConfirmar.Children.Add(botaoConfirmar);
            conteudo.Children.Add(areaConfirmar);

            grade.Children.Add(conteudo);
            Content = grade;
        }

        /// <summary>
        /// Puts one description and value pair into row linha, with the fixed text in column 1 and
        /// the bound value in column 2. Callers pass rows 1 to 5 because the dark title frame sits
        /// in row 0.
        /// </summary>
        private void AdicionarInformacao(Grid grade, int linha, string descricao, string valor)
        {
            var rotulo = new ProportionalLabel
            {
                FontSize = 28,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                Text = descricao,
                TextColor = Color.FromHex("#323232"),
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center
            };
            Grid.SetRow(rotulo, linha);
            Grid.SetColumn(rotulo, 1);
            grade.Children.Add(rotulo);

            var rotuloValor = new ProportionalLabel
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 28,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = Color.FromHex("#323232"),
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center
            };
            // The valor argument must name a view model property. For example, "DoseTeorica" binds
            // this label to ModeloApresentacao.DoseTeorica.
            rotuloValor.SetBinding(Label.TextProperty, new Binding("ModeloApresentacao." + valor, source: this));
            Grid.SetRow(rotuloValor, linha);
            Grid.SetColumn(rotuloValor, 2);
            grade.Children.Add(rotuloValor);
        }

        /// <summary>
        /// Builds one side button as a framed label. Callers use the odd rows 1, 3, 5 and 7 of a
        /// nine-row grid, which leaves the even rows as spacers between buttons.
        /// </summary>
        private ProportionalFrame CriarBotao(IValueConverter conversor, int linha, string estado, string comando, string texto)
        {
            var rotulo = new ProportionalLabel
            {
                FontSize = 28,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = texto,
                TextColor = Color.FromHex("#323232"),
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };

            var botao = new ProportionalFrame
            {
                BorderColor = Color.FromHex("#FFFFFF"),
                CornerRadius = 5,
                HasShadow = true,
                Content = rotulo
            };
            Grid.SetRow(botao, linha);
            // The converter turns the state property into one of the four colours set up in
            // InitializeComponent: disabled, error, normal or pressed.
            botao.SetBinding(VisualElement.BackgroundColorProperty,
                new Binding("ModeloApresentacao." + estado, converter: conversor, source: this));
            // All four buttons and the confirm button share UILivre, so one view model flag turns
            // off every tap target at once.
            botao.SetBinding(VisualElement.IsEnabledProperty, new Binding("ModeloApresentacao.UILivre", source: this));

            var toque = new TapGestureRecognizer();
            // The comando argument names the view model command that runs when this frame is
            // tapped.
            toque.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ModeloApresentacao." + comando, source: this));
            botao.GestureRecognizers.Add(toque);

            return botao;
        }

        /// <summary>
        /// Each value becomes a star-sized row, so the values act as relative weights. For example,
        /// Linhas(0.108, 0.892) gives the header 10.8% of the height.
        /// </summary>
        private static RowDefinitionCollection Linhas(params double[] alturas)
        {
            var linhas = new RowDefinitionCollection();
            foreach (var altura in alturas)
                linhas.Add(new RowDefinition { Height = new GridLength(altura, GridUnitType.Star) });
            return linhas;
        }

        /// <summary>
        /// Works like Linhas but for columns: each width is a star weight relative to the other
        /// values.
        /// </summary>
        private static ColumnDefinitionCollection Colunas(params double[] larguras)
        {
            var colunas = new ColumnDefinitionCollection();
            foreach (var largura in larguras)
                colunas.Add(new ColumnDefinition { Width = new GridLength(largura, GridUnitType.Star) });
            return colunas;
        }
    }
}
