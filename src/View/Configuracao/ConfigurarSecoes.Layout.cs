/*
 * Builds the page layout in code: a header, then framed configuration rows whose buttons get
 * color, enabled state and tap command from view-model bindings, above a frame of section images.
 */
using Xamarin.Forms;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.Cabecalhos;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Conversor;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Traducao;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao
{
    public partial class ConfigurarSecoes : ContentPage, PresenterBase<ConfigurarSecoesViewModel, Void, Void>, LifecycleStep<Void, Void>, System.IDisposable, PresenterHandle
    {
        private ConfigurarSecoes TelaConfigurarSecoes;
        private ProportionalFrame FrameAviso;

        /// <summary>
        /// Ligar binds against this page with a "ModeloApresentacao." path prefix, so values come
        /// from that page property, not from BindingContext.
        /// </summary>
        private void InitializeComponent()
        {
            var corTexto = Color.FromHex("#323232");
            var corFundoQuadro = Color.FromHex("#FAFAFA");

            var converterNodo = new EstadosDoBotaoToBgColorConverter
            {
                CorEstadoDesabilitado = Color.FromHex("#93989E"),
                CorEstadoErro = Color.FromHex("#E20613"),
                CorEstadoNormal = Color.FromHex("#FFFFFF"),
                CorEstadoPressionado = Color.FromHex("#F6A500")
            };

            ColumnDefinitionCollection Colunas(string definicao)
            {
                return (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao);
            }

            RowDefinitionCollection Linhas(string definicao)
            {
                return (RowDefinitionCollection)new RowDefinitionCollectionTypeConverter().ConvertFromInvariantString(definicao);
            }

            Binding Ligar(string caminho, IValueConverter conversor = null)
            {
                return new Binding("ModeloApresentacao." + caminho, converter: conversor, source: this);
            }

            ProportionalGrid CriarLinha(int linha, string colunas)
            {
                var grade = new ProportionalGrid
                {
                    ColumnDefinitions = Colunas(colunas),
                    RowDefinitions = Linhas("0.119*, 0.762*, 0.119*")
                };
                Grid.SetRow(grade, linha);
                return grade;
            }

            ProportionalLabel CriarDescricao(string texto, int coluna)
            {
                var descricao = new ProportionalLabel
                {
                    FontSize = 28,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    HorizontalTextAlignment = TextAlignment.Start,
                    Text = texto,
                    TextColor = corTexto,
                    VerticalOptions = LayoutOptions.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
                Grid.SetRow(descricao, 1);
                Grid.SetColumn(descricao, coluna);
                return descricao;
            }

            ProportionalLabel CriarTextoBotao(LayoutOptions posicao)
            {
                return new ProportionalLabel
                {
                    FontAttributes = FontAttributes.Bold,
                    FontSize = 20,
                    HorizontalOptions = posicao,
                    HorizontalTextAlignment = TextAlignment.Center,
                    Text = ListaTextos.ConfigurarSecoesBotaoConfigurar,
                    TextColor = corTexto,
                    VerticalOptions = posicao,
                    VerticalTextAlignment = TextAlignment.Center
                };
            }

            ProportionalFrame CriarBotao(string estado, string habilitado, string comando, int coluna, Xamarin.Forms.View conteudo)
            {
                var botao = new ProportionalFrame
                {
                    CornerRadius = 5,
                    Content = conteudo
                };
                Grid.SetRow(botao, 1);
                Grid.SetColumn(botao, coluna);
                botao.SetBinding(VisualElement.BackgroundColorProperty, Ligar(estado, converterNodo));
                botao.SetBinding(VisualElement.IsEnabledProperty, Ligar(habilitado));
                var toque = new TapGestureRecognizer();
                toque.SetBinding(TapGestureRecognizer.CommandProperty, Ligar(comando));
                botao.GestureRecognizers.Add(toque);
                return botao;
            }

            TelaConfigurarSecoes = this;
            NavigationPage.SetHasNavigationBar(this, false);
            Resources.Add("ConverterNodo", converterNodo);

            var raiz = new ProportionalGrid
            {
                BackgroundColor = Color.FromHex("#EFEFEF"),
                RowDefinitions = Linhas("0.108*,0.892*")
            };

            var cabecalho = new Cabecalho
            {
                TipoCabecalho = default(EnumTipoHeader)
            };
            Grid.SetRow(cabecalho, 0);
            cabecalho.SetBinding(Cabecalho.ComandoCancelarProperty, Ligar("BtnVoltar"));
            cabecalho.SetBinding(Cabecalho.ComandoConfirmarProperty, Ligar("BtnConfirmar"));
            cabecalho.SetValue(Cabecalho.TextoCentralProperty, ListaTextos.ConfigurarSecoesTitulo);
            raiz.Children.Add(cabecalho);

            var corpo = new ProportionalGrid
            {
                ColumnDefinitions = Colunas("0.188*, 0.625*, 0.188*"),
                RowDefinitions = Linhas("0.042*, 0.546*, 0.017*, 0.401*, 0.042*")
            };
            Grid.SetRow(corpo, 1);

            var quadroConfiguracao = new ProportionalFrame
            {
                BackgroundColor = corFundoQuadro,
                BorderColor = corTexto,
                CornerRadius = 5,
                HasShadow = false
            };
            Grid.SetRow(quadroConfiguracao, 1);
            Grid.SetColumn(quadroConfiguracao, 1);

            var gradeConfiguracao = new ProportionalGrid
            {
                BackgroundColor = corFundoQuadro,
                RowDefinitions = Linhas("0.138*, 0.215*, 0.215*, 0.215*, 0.215*")
            };

            var titulo = new ProportionalLabel
            {
                BackgroundColor = corTexto,
                FontSize = 20,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = ListaTextos.ConfigurarSecoesConfiguracaoDasSecoes,
                TextColor = corFundoQuadro,
                VerticalTextAlignment = TextAlignment.Center
            };
            Grid.SetRow(titulo, 0);
            gradeConfiguracao.Children.Add(titulo);

            const string colunasLinha = "0.012*, 0.624*, 0.102*, 0.250*, 0.012*";

            var linhaLargura = CriarLinha(1, colunasLinha);
            linhaLargura.Children.Add(CriarDescricao(ListaTextos.ConfigurarSecoesLarguraDasSecoes, 1));
            var botaoLargura = CriarBotao("EstadoBtnLarguraDasSecoes", "UILivre", "BtnLarguraDasSecoes", 3, CriarTextoBotao(LayoutOptions.FillAndExpand));
            botaoLargura.HasShadow = true;
            linhaLargura.Children.Add(botaoLargura);
            gradeConfiguracao.Children.Add(linhaLargura);

            var linhaDistancia = CriarLinha(2, colunasLinha);
            linhaDistancia.Children.Add(CriarDescricao(ListaTextos.ConfigurarSecoesDistanciaEntreGpsAplicacao, 1));
            var botaoDistancia = CriarBotao("EstadoBtnDistanciaEntreOGpsEAAplicacao", "UILivre", "BtnDistanciaEntreOGpsEAAplicacao", 3, CriarTextoBotao(LayoutOptions.FillAndExpand));
            botaoDistancia.HasShadow = true;
            linhaDistancia.Children.Add(botaoDistancia);
            gradeConfiguracao.Children.Add(linhaDistancia);

            var linhaInercia = CriarLinha(3, colunasLinha);
            linhaInercia.Children.Add(CriarDescricao(ListaTextos.ConfigurarSecoesInerciaDoCortedeSecao, 1));
            var botaoInercia = CriarBotao("EstadoBtnInerciaDoCorteDeSecao", "UILivre", "BtnInerciaDoCorteDeSecao", 3, CriarTextoBotao(LayoutOptions.FillAndExpand));
            botaoInercia.HasShadow = true;
            linhaInercia.Children.Add(botaoInercia);
            gradeConfiguracao.Children.Add(linhaInercia);

            var linhaDeslocamento = CriarLinha(4, "0.012*, 0.038*, 0.012*, 0.506*, 0.056*, 0.250*, 0.033*, 0.080*, 0.012*");

            var caixaDeslocamento = new CheckBox
            {
                Margin = new Thickness(10, 0, 0, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Color = Color.FromHex("#007C74")
            };
            Grid.SetRow(caixaDeslocamento, 1);
            Grid.SetColumn(caixaDeslocamento, 0);
            Grid.SetColumnSpan(caixaDeslocamento, 2);
            caixaDeslocamento.SetBinding(CheckBox.IsCheckedProperty, Ligar("CheckBoxDeslocamentoSecaoCentral"));
            linhaDeslocamento.Children.Add(caixaDeslocamento);

            linhaDeslocamento.Children.Add(CriarDescricao(ListaTextos.ConfigurarSecoesDeslocamentoSecaoCentral, 3));

            var botaoDeslocamento = CriarBotao("EstadoBtnDeslocamentoDaSecaoCentral", "CheckBoxDeslocamentoSecaoCentral", "BtnDeslocamentoDaSecaoCentral", 5, CriarTextoBotao(LayoutOptions.Center));
            botaoDeslocamento.HasShadow = true;
            linhaDeslocamento.Children.Add(botaoDeslocamento);

            var imagemAviso = new ImageSolribex
            {
                Source = "Solribex.Aplicacao.Pulverizacao.Sprayer.Imagens.icone_informacao.png"
            };
            var frameAviso = CriarBotao("EstadoBtnAviso", "UILivre", "BtnAviso", 7, imagemAviso);
            FrameAviso = frameAviso;
            linhaDeslocamento.Children.Add(frameAviso);

            gradeConfiguracao.Children.Add(linhaDeslocamento);

            quadroConfiguracao.Content = gradeConfiguracao;
            corpo.Children.Add(quadroConfiguracao);

            var quadroSecoes = new ProportionalFrame
            {
                BackgroundColor = Color.FromHex("#D1D3D4"),
                BorderColor = corTexto
            };
            Grid.SetRow(quadroSecoes, 3);
            Grid.SetColumn(quadroSecoes, 1);

            var gradeSecoes = new ProportionalGrid
            {
                RowDefinitions = Linhas("0.329*, 0.343*, 0.206*, 0.087*, 0.035*")
            };

            var linhaImagemSecoes = new ProportionalGrid
            {
                ColumnDefinitions = Colunas("0.042*, 0.918*, 0.040*")
            };
            Grid.SetRow(linhaImagemSecoes, 1);
            var imagemSecoes = new ImageSolribex
            {
                Source = "Solribex.Aplicacao.Pulverizacao.Sprayer.Imagens.icone_secoes_traseiro.png"
            };
            Grid.SetColumn(imagemSecoes, 1);
            linhaImagemSecoes.Children.Add(imagemSecoes);
            gradeSecoes.Children.Add(linhaImagemSecoes);

            var linhaEscala = new ProportionalGrid
            {
                ColumnDefinitions = Colunas("0.896*, 0.091*, 0.013*")
            };
            Grid.SetRow(linhaEscala, 3);
            var imagemEscala = new ImageSolribex
            {
                Source = "Solribex.Aplicacao.Pulverizacao.Sprayer.Imagens.icone_escala.png"
            };
            Grid.SetColumn(imagemEscala, 1);
            linhaEscala.Children.Add(imagemEscala);
            gradeSecoes.Children.Add(linhaEscala);

            quadroSecoes.Content = gradeSecoes;
            corpo.Children.Add(quadroSecoes);

            raiz.Children.Add(corpo);

            Content = raiz;
        }
    }
}
