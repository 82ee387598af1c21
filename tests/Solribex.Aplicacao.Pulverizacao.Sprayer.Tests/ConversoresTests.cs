using System;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Conversor;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Mathematics.Model.Dimensions.Speed;
using Solribex.Mathematics.Model.Geographic;
using Xamarin.Forms;
using Xunit;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Tests
{
    public class ConversoresTests
    {
        static readonly Color Branco = Color.White, Chumbo = Color.FromHex("#323232"), Laranja = Color.FromHex("#F6A500");

        [Fact]
        public void BooleanosEscolhemOValorDeCadaLadoSoParaOTipoDeDestinoCerto()
        {
            var cor = new BooleanToColorConverter { ColorWhenTrue = Laranja, ColorWhenFalse = Branco };
            Assert.Equal(Laranja, cor.Convert(true, typeof(Color), null, null));
            Assert.Equal(Branco, cor.Convert(false, typeof(Color), null, null));
            Assert.Equal(true, cor.Convert(true, typeof(string), null, null));

            var texto = new BooleanToStringConverter { TextWhenTrue = "Normal", TextWhenFalse = "Invertida" };
            Assert.Equal("Normal", texto.Convert(true, typeof(string), null, null));
            Assert.Equal("Invertida", texto.Convert(false, typeof(string), null, null));
            Assert.Equal("x", texto.Convert("x", typeof(string), null, null));

            var imagem = new BooleanToImageSourceConverter { ImageNameWhenTrue = "a.png", ImageNameWhenFalse = "b.png" };
            Assert.Equal("a.png", IdDaImagem(imagem.Convert(true, typeof(ImageSource), null, null)));
            Assert.Equal("b.png", IdDaImagem(imagem.Convert(false, typeof(ImageSource), null, null)));
            Assert.Equal(true, imagem.Convert(true, typeof(string), null, null));
            Assert.Throws<NotSupportedException>(() => imagem.ConvertBack(null, typeof(bool), null, null));
        }

        [Theory]
        [InlineData(EstadosDoBotao.EstadoNormal, "#FFFFFF")]
        [InlineData(EstadosDoBotao.Desabilitado, "#323232")]
        [InlineData(EstadosDoBotao.Erro, "#E20613")]
        [InlineData(EstadosDoBotao.Pressionado, "#F6A500")]
        [InlineData(EstadosDoBotao.Atencao, "#FFD684")]
        public void EstadoDoBotaoDaACorDoFundo(EstadosDoBotao estado, string cor)
        {
            var conversor = new EstadosDoBotaoToBgColorConverter
            {
                CorEstadoNormal = Color.FromHex("#FFFFFF"), CorEstadoDesabilitado = Color.FromHex("#323232"),
                CorEstadoErro = Color.FromHex("#E20613"), CorEstadoPressionado = Color.FromHex("#F6A500"),
                CorEstadoAtencao = Color.FromHex("#FFD684")
            };
            Assert.Equal(Color.FromHex(cor), conversor.Convert(estado, typeof(Color), null, null));
            Assert.Equal(estado, conversor.Convert(estado, typeof(string), null, null));
        }

        [Fact]
        public void EstadoDoBotaoDaAImagemEOLigado()
        {
            var imagem = new EstadosDoBotaoToImageConverter
            {
                PathImageEstadoNormal = "normal.png", PathImagePressionado = "pressionado.png", PathImageErro = "erro.png",
                PathImageDesabilitado = "desabilitado.png", PathImageAtencao = "atencao.png"
            };
            Assert.Equal("normal.png", IdDaImagem(imagem.Convert(EstadosDoBotao.Normal, typeof(ImageSource), null, null)));
            Assert.Equal("pressionado.png", IdDaImagem(imagem.Convert(EstadosDoBotao.Pressionado, typeof(ImageSource), null, null)));
            Assert.Equal("erro.png", IdDaImagem(imagem.Convert(EstadosDoBotao.Erro, typeof(ImageSource), null, null)));
            Assert.Null(imagem.Convert(true, typeof(ImageSource), null, null));

            var ligado = new EstadosDoBotaoToBoolean();
            Assert.Equal(true, ligado.Convert(EstadosDoBotao.Liga, typeof(bool), null, null));
            Assert.Equal(false, ligado.Convert(EstadosDoBotao.Desliga, typeof(bool), null, null));
            Assert.Equal("x", ligado.Convert("x", typeof(bool), null, null));
        }

        [Fact]
        public void EstadoDasSecoesDaACor()
        {
            var conversor = new EstadosDasSecoesToColorConverter { CorSelecionado = Laranja, CorNaoSelecionado = Chumbo };
            Assert.Equal(Laranja, conversor.Convert(EstadosDasSecoes.Selecionada, typeof(Color), null, null));
            Assert.Equal(Chumbo, conversor.Convert(EstadosDasSecoes.NaoSelecionada, typeof(Color), null, null));
            Assert.Equal(1, conversor.Convert(1, typeof(Color), null, null));
        }

        [Theory]
        [InlineData(EstadosDoTesteDeCalibracao.ParadoTempoDoTeste, "Parado")]
        [InlineData(EstadosDoTesteDeCalibracao.EstabilizandoFluxometro, "Estabilizando")]
        [InlineData(EstadosDoTesteDeCalibracao.ColetandoPulsos, "Coleta")]
        [InlineData(EstadosDoTesteDeCalibracao.CalculandoPulsos, "Calcular")]
        [InlineData(EstadosDoTesteDeCalibracao.Falha, "Erro")]
        public void EstadoDoTesteDeCalibracaoDaTextoECor(EstadosDoTesteDeCalibracao estado, string esperado)
        {
            var texto = new EstadosDoTesteDeCalibracaoToString
            {
                EstadoParado = "Parado", EstadoEstabilizando = "Estabilizando", EstadoColetaLiberada = "Coleta",
                EstadoCalcularPulsos = "Calcular", EstadoErro = "Erro"
            };
            var cores = new[] { Color.Gray, Color.Orange, Color.Green, Color.Blue, Color.Red };
            var cor = new EstadosDoTesteDeCalibracaoToColor
            {
                EstadoParado = cores[0], EstadoEstabilizando = cores[1], EstadoColetaLiberada = cores[2],
                EstadoCalcularPulsos = cores[3], EstadoErro = cores[4]
            };
            Assert.Equal(esperado, texto.Convert(estado, typeof(string), null, null));
            Assert.Equal(cores[(int)estado], cor.Convert(estado, typeof(Color), null, null));
            Assert.Equal(estado, texto.Convert(estado, typeof(Color), null, null));
        }

        [Fact]
        public void EstadoDaTelaRootMarcaOBotaoDaTelaAtual()
        {
            var imagem = new EstadoTelaRootImageConverter
            {
                ImagemConfiguracaoTrue = "engrenagem_chumbo.png", ImagemConfiguracaoFalse = "engrenagem_branca.png",
                ImagemOperacaoTrue = "operario_chumbo.png", ImagemOperacaoFalse = "operario_branco.png",
                ImagemNavegacaoTrue = "icone_navegacao_chumbo.png", ImagemNavegacaoFalse = "icone_navegacao_branco.png"
            };
            Assert.Equal("engrenagem_chumbo.png", IdDaImagem(imagem.Convert(EnumTelaRoot.Configuracao, typeof(ImageSource), EnumTelaRoot.Configuracao, null)));
            Assert.Equal("engrenagem_branca.png", IdDaImagem(imagem.Convert(EnumTelaRoot.Operacao, typeof(ImageSource), EnumTelaRoot.Configuracao, null)));
            Assert.Equal("icone_navegacao_branco.png", IdDaImagem(imagem.Convert(EnumTelaRoot.Operacao, typeof(ImageSource), EnumTelaRoot.Navegacao, null)));
            Assert.IsNotType<ImageSource>(imagem.Convert(EnumTelaRoot.Operacao, typeof(ImageSource), "Conf", null));

            var cor = new EstadoTelaRootColorConverter { CorOperacaoTrue = "White", CorOperacaoFalse = "#323232" };
            Assert.Equal("White", cor.Convert(EnumTelaRoot.Operacao, typeof(Color), EnumTelaRoot.Operacao, null));
            Assert.Equal("#323232", cor.Convert(EnumTelaRoot.Navegacao, typeof(Color), EnumTelaRoot.Operacao, null));
            Assert.IsNotType<string>(cor.Convert(EnumTelaRoot.Navegacao, typeof(Color), null, null));
        }

        [Fact]
        public void LinhaDoRootPosicionaEMostra()
        {
            var posicao = new PosicionamentoLinhaRootConverter { Condicao = 2, RetornoSeVerdadeiro = 5, RetornoSeFalso = 1 };
            Assert.Equal(5, posicao.Convert(2, typeof(int), null, null));
            Assert.Equal(1, posicao.Convert(3, typeof(int), null, null));
            Assert.Equal("2", posicao.Convert("2", typeof(int), null, null));

            var visibilidade = new VisibilidadeLinhaRootConverter();
            Assert.Equal(true, visibilidade.Convert(3, typeof(bool), null, null));
            Assert.Equal(false, visibilidade.Convert(2, typeof(bool), null, null));
            Assert.Equal(3, visibilidade.Convert(3, typeof(int), null, null));
        }

        [Fact]
        public void PosicaoEVelocidadeViramTextoENumero()
        {
            var posicao = new ConverterPosicao2DparaString();
            Assert.Equal("-25° 30' 0.00\"", posicao.Convert(new EarthArc(-25.5), typeof(string), null, null));
            Assert.Equal(0, posicao.Convert(null, typeof(string), null, null));
            Assert.Equal("x", posicao.Convert("x", typeof(string), null, null));

            var velocidade = new ConverterVelocidadeParaFloat();
            Assert.Equal(12.5, velocidade.Convert(new KilometrePerHour(12.5), typeof(float), null, null));
            Assert.Equal("Erro", velocidade.Convert(12.5, typeof(float), null, null));
        }

        [Fact]
        public void ImagemDasSecoesSegueAPrimeiraSelecionada()
        {
            var conversor = new ConversorMultiploImgSecoes { PathImageSecaoUm = "um", PathImageSecaoDois = "dois", PathImageSecaoTres = "tres" };
            Assert.Equal("dois", conversor.Convert(new object[] { EstadosDasSecoes.NaoSelecionada, EstadosDasSecoes.Selecionada, EstadosDasSecoes.Selecionada }, typeof(string), null, null));
            Assert.Equal("tres", conversor.Convert(new object[] { null, null, EstadosDasSecoes.Selecionada }, typeof(string), null, null));
            Assert.Equal("um", conversor.Convert(new object[] { null, null, null }, typeof(string), null, null));
            Assert.Equal("um", conversor.Convert(null, typeof(string), null, null));
            Assert.Throws<InvalidCastException>(() => conversor.Convert(new object[] { 1.0, null, null }, typeof(string), null, null));
        }

        [Fact]
        public void AlturaDoTanqueEhAFracaoCheiaDaAlturaDoDesenho()
        {
            var conversor = new ConversorMultiploQuantidadeAtualTanque();
            Assert.Equal(50.0, conversor.Convert(new object[] { 2000.0, 500.0, 200.0 }, typeof(double), null, null));
            Assert.Equal(0.0, conversor.Convert(new object[] { null, null, 200.0 }, typeof(double), null, null));
            Assert.Equal(0, conversor.Convert(new object[] { 2000.0 }, typeof(double), null, null));
            Assert.Throws<NullReferenceException>(() => conversor.Convert(new object[] { 2000.0, 500.0, null }, typeof(double), null, null));
        }

        static string IdDaImagem(object imagem) => ((ResourceImageSource)imagem).ResourceId;
    }
}
