/*
 * Builds the operation screen in code. InitializeComponent first registers converters and the
 * actuator template in Resources, then nests proportional grids: the operation summary, product,
 * dose and flow labels, a tank gauge, a pressure readout with two dose buttons, and an actuator
 * row. Last, it assigns Content. Bindings without a source resolve against the inherited
 * BindingContext, while those with source: this read properties of the view itself.
 */
using System;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Conversor;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Traducao;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.Layout.XamarinForms.Seletor;
using Xamarin.Forms;
using ResumoOperacaoControle = Solribex.Presentation.View.Layout.XamarinForms.Seletor.ResumoOperacao;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral
{
    /// <summary>
    /// Tela de operação.
    /// </summary>
    public partial class ConteudoCentralOperacao : ContentView
    {
        private ConteudoCentralOperacao conteudoCentralOperacaoView;
        private EstadoTelaRootImageConverter ConverterImagemBarraEsquerda;
        private EstadoTelaRootColorConverter ConverterCorBackGroundBarraEsquerda;
        private EstadoTelaRootColorConverter ConverterCorTextoBarraEsquerda;
        /// <summary>
        /// Kept as a field because its own Height feeds the tank-level MultiBinding, which sizes
        /// the fill relative to the frame.
        /// </summary>
        private ProportionalFrame frameTanque;

        private void InitializeComponent()
        {
            var corChumbo = Color.FromHex("#323232");
            var corErro = Color.FromHex("#E20613");
            var corVerde = Color.FromHex("#789720");
            var corLaranja = Color.FromHex("#F6A500");
            var corFundoClaro = Color.FromHex("#FAFAFA");

            conteudoCentralOperacaoView = this;

            // Recursos
            Resources.Add("converterBgButtomDose1TaxaFixaString", new BooleanToStringConverter
            {
                TextWhenFalse = ListaTextos.RootOperacaoDose1,
                TextWhenTrue = ListaTextos.RootOperacaoTaxaFixa
            });
            Resources.Add("converterBgButtomDose2TaxaVariadaString", new BooleanToStringConverter
            {
                TextWhenFalse = ListaTextos.RootOperacaoDose2,
                TextWhenTrue = ListaTextos.RootOperacaoTaxaVariada
            });
            Resources.Add("ConverterNodo", new EstadosDoBotaoToBgColorConverter
            {
                CorEstadoDesabilitado = corChumbo,
                CorEstadoErro = corErro,
                CorEstadoNormal = corVerde,
                CorEstadoPressionado = corLaranja
            });
            Resources.Add("ConverterNodoBranco", new EstadosDoBotaoToBgColorConverter
            {
                CorEstadoDesabilitado = corChumbo,
                CorEstadoErro = corErro,
                CorEstadoNormal = Color.White,
                CorEstadoPressionado = corLaranja
            });
            Resources.Add("ConverterBgTanque", new EstadosDoBotaoToBgColorConverter
            {
                CorEstadoDesabilitado = corChumbo,
                CorEstadoErro = corErro,
                CorEstadoNormal = corFundoClaro,
                CorEstadoPressionado = corLaranja
            });
            Resources.Add("conversorEstadosDoBotaoParaBooleano", new EstadosDoBotaoToBoolean());
            Resources.Add("ConverterImgBaseTanque", new EstadosDoBotaoToImageConverter
            {
                PathImageEstadoNormal = "Solribex.Aplicacao.Pulverizacao.Sprayer.Imagens.base_tanque.png",
                PathImagePressionado = "Solribex.Aplicacao.Pulverizacao.Sprayer.Imagens.base_tanque_laranja.png"
            });
            var conversorMultiploQuantidadeAtualTanque = new ConversorMultiploQuantidadeAtualTanque();
            Resources.Add("conversorMultiploQuantidadeAtualTanque", conversorMultiploQuantidadeAtualTanque);
            Resources.Add("converterBgAtuador", new EstadosDoBotaoToBgColorConverter
            {
                CorEstadoDesabilitado = corChumbo,
                CorEstadoErro = corErro,
                CorEstadoNormal = corVerde,
                CorEstadoPressionado = corChumbo
            });
            var templateDosAtuadores = CriarTemplateAtuador();
            Resources.Add("templateDosAtuadores", templateDosAtuadores);

            ConverterImagemBarraEsquerda = new EstadoTelaRootImageConverter
            {
                ImagemConfiguracaoFalse = "Solribex.Aplicacao.Pulverizacao.Sprayer.Imagens.engrenagem_branca.png",
                ImagemConfiguracaoTrue = "Solribex.Aplicacao.Pulverizacao.Sprayer.Imagens.engrenagem_chumbo.png",
                ImagemNavegacaoFalse = "Solribex.Aplicacao.Pulverizacao.Sprayer.Imagens.icone_navegacao_branco.png",
                ImagemNavegacaoTrue = "Solribex.Aplicacao.Pulverizacao.Sprayer.Imagens.icone_navegacao_chumbo.png",
                ImagemOperacaoFalse = "Solribex.Aplicacao.Pulverizacao.Sprayer.Imagens.operario_branco.png",
                ImagemOperacaoTrue = "Solribex.Aplicacao.Pulverizacao.Sprayer.Imagens.operario_chumbo.png"
            };
            Resources.Add("ConverterImagemBarraEsquerda", ConverterImagemBarraEsquerda);

            ConverterCorBackGroundBarraEsquerda = new EstadoTelaRootColorConverter
            {
                CorConfiguracaoFalse = "#323232",
                CorConfiguracaoTrue = "White",
                CorNavegacaoFalse = "#323232",
                CorNavegacaoTrue = "White",
                CorOperacaoFalse = "#323232",
                CorOperacaoTrue = "White"
            };
            Resources.Add("ConverterCorBackGroundBarraEsquerda", ConverterCorBackGroundBarraEsquerda);

            ConverterCorTextoBarraEsquerda = new EstadoTelaRootColorConverter
            {
                CorConfiguracaoFalse = "White",
                CorConfiguracaoTrue = "#323232",
                CorNavegacaoFalse = "White",
                CorNavegacaoTrue = "#323232",
                CorOperacaoFalse = "White",
                CorOperacaoTrue = "#323232"
            };
            Resources.Add("ConverterCorTextoBarraEsquerda", ConverterCorTextoBarraEsquerda);

            // Grade principal
            var gradeRaiz = new ProportionalGrid
            {
                BackgroundColor = Color.FromHex("#EFEFEF"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            var gradeConteudo = new ProportionalGrid();
            Grid.SetColumn(gradeConteudo, 0);
            DefinirColunas(gradeConteudo, 0.020, 0.961, 0.020);
            DefinirLinhas(gradeConteudo, 0.098, 0.109, 0.065, 0.630, 0.098);

            // Resumo da operação
            var resumoOperacao = new ResumoOperacaoControle { BackgroundColor = corFundoClaro };
            Grid.SetRow(resumoOperacao, 1);
            Grid.SetColumn(resumoOperacao, 1);
            resumoOperacao.SetValue(ResumoOperacaoControle.CorTextoProperty, corChumbo);
            resumoOperacao.SetBinding(ResumoOperacaoControle.ModeloApresentacaoResumoOperacaoProperty, new Binding("ResumoOperacao", source: this));
            resumoOperacao.SetValue(ResumoOperacaoControle.ModoExibicaoInformacaoProdutoProperty, ModoExibicaoInformacaoProduto.Resumido);
            resumoOperacao.SetValue(ResumoOperacaoControle.TamanhoFonteTextoProperty, 34d);
            gradeConteudo.Children.Add(resumoOperacao);

            // Painel central
            var gradePainel = new ProportionalGrid { BackgroundColor = corFundoClaro };
            Grid.SetRow(gradePainel, 3);
            Grid.SetColumn(gradePainel, 1);
            DefinirColunas(gradePainel, 0.031, 0.255, 0.051, 0.327, 0.051, 0.255, 0.031);
            DefinirLinhas(gradePainel, 0.041, 0.702, 0.083, 0.132, 0.041);

            // Coluna de doses e vazão
            var gradeDoses = new ProportionalGrid();
            Grid.SetRow(gradeDoses, 1);
            Grid.SetColumn(gradeDoses, 1);
            DefinirLinhas(gradeDoses, 0.078, 0.092, 0.115, 0.135, 0.135, 0.088, 0.135, 0.088, 0.132);

            var rotuloProduto = new ProportionalLabel
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 28,
                HorizontalOptions = LayoutOptions.Center,
                TextColor = corChumbo,
                VerticalOptions = LayoutOptions.Center
            };
            rotuloProduto.SetBinding(Label.TextProperty, new Binding("NomeDoProduto"));
            Grid.SetRow(rotuloProduto, 1);
            gradeDoses.Children.Add(rotuloProduto);

            var gradeDoseReal = new ProportionalGrid();
            Grid.SetRow(gradeDoseReal, 3);
            DefinirColunas(gradeDoseReal, 0.176, 0.052, 0.556, 0.040, 0.176);

            var imagemDoseReal = new ImageSolribex { Source = "Solribex.Aplicacao.Pulverizacao.Sprayer.Imagens.icone_dose_real.png" };
            Grid.SetColumn(imagemDoseReal, 0);
            gradeDoseReal.Children.Add(imagemDoseReal);

            var rotuloDoseReal = new ProportionalLabel
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 38,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = corChumbo,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            rotuloDoseReal.SetBinding(Label.TextProperty, new Binding("DoseReal"));
            Grid.SetColumn(rotuloDoseReal, 2);
            gradeDoseReal.Children.Add(rotuloDoseReal);

            var rotuloUnidadeDoseReal = new ProportionalLabel
            {
                FontSize = 16,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = "L/ha",
                TextColor = corChumbo,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            Grid.SetColumn(rotuloUnidadeDoseReal, 4);
            gradeDoseReal.Children.Add(rotuloUnidadeDoseReal);
            gradeDoses.Children.Add(gradeDoseReal);

            var gradeDoseTeoricaExterna = new ProportionalGrid();
            Grid.SetRow(gradeDoseTeoricaExterna, 5);
            DefinirColunas(gradeDoseTeoricaExterna, 0.120, 0.760, 0.120);

            var gradeDoseTeorica = new ProportionalGrid();
            Grid.SetColumn(gradeDoseTeorica, 1);
            DefinirColunas(gradeDoseTeorica, 0.158, 0.111, 0.426, 0.058, 0.247);

            var imagemDoseTeorica = new ImageSolribex { Source = "Solribex.Aplicacao.Pulverizacao.Sprayer.Imagens.icone_dose_teorica.png" };
            Grid.SetColumn(imagemDoseTeorica, 0);
            gradeDoseTeorica.Children.Add(imagemDoseTeorica);

            var rotuloDoseTeorica = new ProportionalLabel
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 24,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = corChumbo,
                VerticalOptions = LayoutOptions.Center
            };
            rotuloDoseTeorica.SetBinding(Label.TextProperty, new Binding("DoseTeorica"));
            Grid.SetColumn(rotuloDoseTeorica, 2);
            gradeDoseTeorica.Children.Add(rotuloDoseTeorica);

            var rotuloUnidadeDoseTeorica = new ProportionalLabel
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 18,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = "L/ha",
                TextColor = corChumbo,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            Grid.SetColumn(rotuloUnidadeDoseTeorica, 4);
            gradeDoseTeorica.Children.Add(rotuloUnidadeDoseTeorica);
            gradeDoseTeoricaExterna.Children.Add(gradeDoseTeorica);
            gradeDoses.Children.Add(gradeDoseTeoricaExterna);

            var gradeVazaoExterna = new ProportionalGrid();
            Grid.SetRow(gradeVazaoExterna, 7);
            DefinirColunas(gradeVazaoExterna, 0.120, 0.760, 0.120);

            var gradeVazao = new ProportionalGrid();
            Grid.SetColumn(gradeVazao, 1);
            DefinirColunas(gradeVazao, 0.158, 0.082, 0.426, 0.029, 0.305);

            var imagemVazao = new ImageSolribex { Source = "Solribex.Aplicacao.Pulverizacao.Sprayer.Imagens.icone_vazao.png" };
            Grid.SetColumn(imagemVazao, 0);
            gradeVazao.Children.Add(imagemVazao);

            var rotuloVazao = new ProportionalLabel
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 24,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = corChumbo,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            rotuloVazao.SetBinding(Label.TextProperty, new Binding("Vazao"));
            Grid.SetColumn(rotuloVazao, 2);
            gradeVazao.Children.Add(rotuloVazao);

            var rotuloUnidadeVazao = new ProportionalLabel
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 18,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = "L/min",
                TextColor = corChumbo,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(rotuloUnidadeVazao, 4);
            gradeVazao.Children.Add(rotuloUnidadeVazao);
            gradeVazaoExterna.Children.Add(gradeVazao);
            gradeDoses.Children.Add(gradeVazaoExterna);
            gradePainel.Children.Add(gradeDoses);

            // Tanque
            var gradeTanqueExterna = new ProportionalGrid();
            Grid.SetRow(gradeTanqueExterna, 1);
            Grid.SetColumn(gradeTanqueExterna, 3);
            DefinirLinhas(gradeTanqueExterna, 0.706, 0.147, 0.147);

            var toqueTanque = new TapGestureRecognizer();
            toqueTanque.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ConteudoCentralOperacaoViewModel.BtnPopUpOperacaoTanque", source: this));
            gradeTanqueExterna.GestureRecognizers.Add(toqueTanque);

            var imagemBaseTanque = new ImageSolribex { Source = "Solribex.Aplicacao.Pulverizacao.Sprayer.Imagens.base_tanque.png" };
            Grid.SetRow(imagemBaseTanque, 1);
            Grid.SetRowSpan(imagemBaseTanque, 2);
            gradeTanqueExterna.Children.Add(imagemBaseTanque);

            frameTanque = new ProportionalFrame
            {
                BackgroundColor = Color.White,
                BorderColor = corChumbo,
                CornerRadius = 180
            };
            Grid.SetRow(frameTanque, 0);
            Grid.SetRowSpan(frameTanque, 2);

            var toqueFrameTanque = new TapGestureRecognizer();
            toqueFrameTanque.Tapped += AbrirMenuContexto;
            frameTanque.GestureRecognizers.Add(toqueFrameTanque);

            var gradeTanque = new ProportionalGrid();
            DefinirLinhas(gradeTanque, 0.276, 0.131, 0.186, 0.131, 0.276);

            var nivelTanque = new ProportionalStackLayout
            {
                BackgroundColor = Color.FromHex("#4DB6AC"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.EndAndExpand
            };
            Grid.SetRowSpan(nivelTanque, 5);
            var alturaNivelTanque = new MultiBinding { Converter = conversorMultiploQuantidadeAtualTanque };
            alturaNivelTanque.Bindings.Add(new Binding("CapacidadeTanque", BindingMode.OneWay));
            alturaNivelTanque.Bindings.Add(new Binding("QuantidadeAtualTanque", BindingMode.OneWay));
            alturaNivelTanque.Bindings.Add(new Binding("Height", BindingMode.OneWay, source: frameTanque));
            nivelTanque.SetBinding(VisualElement.HeightRequestProperty, alturaNivelTanque);
            gradeTanque.Children.Add(nivelTanque);

            var textoQuantidadeTanque = new FormattedString();
            var spanQuantidade = new Span
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 28,
                TextColor = corChumbo
            };
            spanQuantidade.SetBinding(Span.TextProperty, new Binding("ConteudoCentralOperacaoViewModel.QuantidadeAtualTanqueTexto", source: this));
            textoQuantidadeTanque.Spans.Add(spanQuantidade);
            textoQuantidadeTanque.Spans.Add(new Span { Text = " " });
            textoQuantidadeTanque.Spans.Add(new Span
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 28,
                Text = ListaTextos.RootLitros,
                TextColor = corChumbo
            });

            var rotuloQuantidadeTanque = new ProportionalLabel
            {
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FormattedText = textoQuantidadeTanque
            };
            Grid.SetRow(rotuloQuantidadeTanque, 1);
            gradeTanque.Children.Add(rotuloQuantidadeTanque);

            var textoPorcentagemTanque = new FormattedString();
            var spanPorcentagem = new Span
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 28,
                TextColor = corChumbo
            };
            spanPorcentagem.SetBinding(Span.TextProperty, new Binding("ConteudoCentralOperacaoViewModel.PorcentagemAtualTanqueTexto", source: this));
            textoPorcentagemTanque.Spans.Add(spanPorcentagem);
            textoPorcentagemTanque.Spans.Add(new Span
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 28,
                Text = " %",
                TextColor = corChumbo
            });

            var rotuloPorcentagemTanque = new ProportionalLabel
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                FormattedText = textoPorcentagemTanque
            };
            Grid.SetRow(rotuloPorcentagemTanque, 3);
            gradeTanque.Children.Add(rotuloPorcentagemTanque);

            frameTanque.Content = gradeTanque;
            gradeTanqueExterna.Children.Add(frameTanque);
            gradePainel.Children.Add(gradeTanqueExterna);

            // Pressão e botões de dose
            var gradePressao = new ProportionalGrid();
            Grid.SetRow(gradePressao, 1);
            Grid.SetColumn(gradePressao, 5);
            DefinirColunas(gradePressao, 0.238, 0.184, 0.040, 0.300, 0.238);
            DefinirLinhas(gradePressao, 0.134, 0.188, 0.079, 0.188, 0.088, 0.188, 0.134);

            var imagemPressao = new ImageSolribex { Source = "Solribex.Aplicacao.Pulverizacao.Sprayer.Imagens.icone_medidor_de_pressao.png" };
            Grid.SetRow(imagemPressao, 1);
            Grid.SetColumn(imagemPressao, 1);
            gradePressao.Children.Add(imagemPressao);

            var gradeValorPressao = new ProportionalGrid();
            Grid.SetRow(gradeValorPressao, 1);
            Grid.SetColumn(gradeValorPressao, 2);
            Grid.SetColumnSpan(gradeValorPressao, 2);
            DefinirLinhas(gradeValorPressao, 0.690, 0.310);

            var rotuloPressao = new ProportionalLabel
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 38,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = corChumbo,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            rotuloPressao.SetBinding(Label.TextProperty, new Binding("Pressao"));
            Grid.SetRow(rotuloPressao, 0);
            gradeValorPressao.Children.Add(rotuloPressao);

            var rotuloUnidadePressao = new ProportionalLabel
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 16,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = "bar",
                TextColor = corChumbo,
                VerticalOptions = LayoutOptions.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            Grid.SetRow(rotuloUnidadePressao, 1);
            gradeValorPressao.Children.Add(rotuloUnidadePressao);
            gradePressao.Children.Add(gradeValorPressao);

            var botaoDose1OrTaxaFixa = CriarBotaoDose(corChumbo, corLaranja, "BotaoDose1OrTaxaFixa");
            Grid.SetRow(botaoDose1OrTaxaFixa, 3);
            Grid.SetColumnSpan(botaoDose1OrTaxaFixa, 5);
            gradePressao.Children.Add(botaoDose1OrTaxaFixa);

            var botaoDose2OrTaxaVariada = CriarBotaoDose(corChumbo, corLaranja, "BotaoDose2OrTaxaVariada");
            Grid.SetRow(botaoDose2OrTaxaVariada, 5);
            Grid.SetColumnSpan(botaoDose2OrTaxaVariada, 5);
            gradePressao.Children.Add(botaoDose2OrTaxaVariada);
            gradePainel.Children.Add(gradePressao);

            // Atuadores
            var gradeAtuadores = new ProportionalGrid();
            Grid.SetRow(gradeAtuadores, 3);
            Grid.SetColumn(gradeAtuadores, 0);
            Grid.SetColumnSpan(gradeAtuadores, 7);
            DefinirColunas(gradeAtuadores, 0.010, 0.980, 0.010);

            var pilhaAtuadores = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 5
            };
            Grid.SetColumn(pilhaAtuadores, 1);
            BindableLayout.SetItemTemplate(pilhaAtuadores, templateDosAtuadores);
            pilhaAtuadores.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("Atuadores", source: this));
            gradeAtuadores.Children.Add(pilhaAtuadores);
            gradePainel.Children.Add(gradeAtuadores);

            gradeConteudo.Children.Add(gradePainel);
            gradeRaiz.Children.Add(gradeConteudo);
            Content = gradeRaiz;
        }

        private BotaoInterativoSelecionavel CriarBotaoDose(Color corChumbo, Color corLaranja, string caminho)
        {
            var botao = new BotaoInterativoSelecionavel
            {
                CornerRadius = 5,
                HasShadow = true
            };
            botao.SetValue(BotaoInterativoBase.CorFundoProperty, Color.White);
            botao.SetValue(BotaoInterativoSelecionavelBase.CorFundoSelecionadoProperty, corLaranja);
            botao.SetValue(BotaoInterativoBase.CorTituloProperty, corChumbo);
            botao.SetValue(BotaoInterativoSelecionavelBase.CorTituloSelecionadoProperty, corChumbo);
            // caminho is a property path on this view, e.g. "BotaoDose1OrTaxaFixa".
            botao.SetBinding(BotaoInterativoSelecionavelBase.ModeloApresentacaoBotaoInterativoSelecionavelProperty, new Binding(caminho, source: this));
            return botao;
        }

        /// <summary>
        /// Star widths are relative weights, so only their ratios matter; 0.020, 0.961, 0.020 gives
        /// the middle column about 96% of the width. The argument order becomes the column index
        /// order.
        /// </summary>
        private static void DefinirColunas(Grid grade, params double[] larguras)
        {
            foreach (var largura in larguras)
                grade.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(largura, GridUnitType.Star) });
        }

        private static void DefinirLinhas(Grid grade, params double[] alturas)
        {
            foreach (var altura in alturas)
                grade.RowDefinitions.Add(new RowDefinition { Height = new GridLength(altura, GridUnitType.Star) });
        }
    }
}
