/*
 * Calls each value converter's `Convert` directly with a value, a target type and a parameter, and
 * checks the output for each branch. Most converters map a state or a boolean to the configured
 * colour, text or image only for their own target type, and otherwise return the value unchanged.
 * Image converters return a `ResourceImageSource`, which `IdDaImagem` reads back as its resource
 * id. The tank converter turns three bound values into a drawing height.
 */
using System;
using System.Linq;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Conversor;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Xamarin.Forms;
using Xunit;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Tests
{
    /// <summary>Os conversores que as telas usam, cada ramo uma vez.</summary>
    public class ConversoresTests
    {
        static readonly Color Branco = Color.White, Laranja = Color.FromHex("#F6A500");

        [Fact]
        public void BooleanosEscolhemOValorDeCadaLadoSoParaOTipoDeDestinoCerto()
        {
            var cor = new BooleanToColorConverter { ColorWhenTrue = Laranja, ColorWhenFalse = Branco };
            Assert.Equal(Laranja, cor.Convert(true, typeof(Color), null, null));
            Assert.Equal(Branco, cor.Convert(false, typeof(Color), null, null));
            // The target type is `string`, not `Color`, so the input `true` comes back unchanged.
            Assert.Equal(true, cor.Convert(true, typeof(string), null, null));

            var texto = new BooleanToStringConverter { TextWhenTrue = "Normal", TextWhenFalse = "Invertida" };
            Assert.Equal("Normal", texto.Convert(true, typeof(string), null, null));
            Assert.Equal("Invertida", texto.Convert(false, typeof(string), null, null));
            // A value that is not a boolean passes through as is.
            Assert.Equal("x", texto.Convert("x", typeof(string), null, null));
        }

        [Fact]
        public void EstadoDoBotaoDaACorDoFundo()
        {
            // The five colours are listed in the same order as the five states below, so each
            // state must produce the colour at its own index.
            var cores = new[] { "#FFFFFF", "#323232", "#E20613", "#F6A500", "#FFD684" }.Select(Color.FromHex).ToArray();
            var conversor = new EstadosDoBotaoToBgColorConverter
            {
                CorEstadoNormal = cores[0], CorEstadoDesabilitado = cores[1], CorEstadoErro = cores[2], CorEstadoPressionado = cores[3], CorEstadoAtencao = cores[4]
            };
            var estados = new[] { EstadosDoBotao.EstadoNormal, EstadosDoBotao.Desabilitado, EstadosDoBotao.Erro, EstadosDoBotao.Pressionado, EstadosDoBotao.Atencao };
            Assert.Equal(cores, estados.Select(e => (Color)conversor.Convert(e, typeof(Color), null, null)));
            // Asked for a `string`, the converter returns the state itself.
            Assert.Equal(EstadosDoBotao.Erro, conversor.Convert(EstadosDoBotao.Erro, typeof(string), null, null));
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
            // A boolean is not a button state, so the result is null here, not the value passed
            // in.
            Assert.Null(imagem.Convert(true, typeof(ImageSource), null, null));

            var ligado = new EstadosDoBotaoToBoolean();
            // `Liga` maps to true and `Desliga` to false, while any other value passes through
            // unchanged.
            Assert.Equal(true, ligado.Convert(EstadosDoBotao.Liga, typeof(bool), null, null));
            Assert.Equal(false, ligado.Convert(EstadosDoBotao.Desliga, typeof(bool), null, null));
            Assert.Equal("x", ligado.Convert("x", typeof(bool), null, null));
        }

        [Fact]
        public void EstadoDoTesteDeCalibracaoDaTextoECor()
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
            var estados = Enum.GetValues<EstadosDoTesteDeCalibracao>();
            Assert.Equal(new[] { "Parado", "Estabilizando", "Coleta", "Calcular", "Erro" }, estados.Select(e => texto.Convert(e, typeof(string), null, null)));
            Assert.Equal(cores, estados.Select(e => (Color)cor.Convert(e, typeof(Color), null, null)));
            // With the wrong target type, both converters return the state itself.
            Assert.Equal(EstadosDoTesteDeCalibracao.Falha, texto.Convert(EstadosDoTesteDeCalibracao.Falha, typeof(Color), null, null));
            Assert.Equal(EstadosDoTesteDeCalibracao.Falha, cor.Convert(EstadosDoTesteDeCalibracao.Falha, typeof(string), null, null));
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
            // The value is the current screen and the parameter is the screen this button belongs
            // to. When they match, the "True" image is used.
            Assert.Equal("engrenagem_chumbo.png", IdDaImagem(imagem.Convert(EnumTelaRoot.Configuracao, typeof(ImageSource), EnumTelaRoot.Configuracao, null)));
            // The current screen differs from the button's own screen, so the "False" image is
            // used.
            Assert.Equal("engrenagem_branca.png", IdDaImagem(imagem.Convert(EnumTelaRoot.Operacao, typeof(ImageSource), EnumTelaRoot.Configuracao, null)));
            Assert.Equal("icone_navegacao_branco.png", IdDaImagem(imagem.Convert(EnumTelaRoot.Operacao, typeof(ImageSource), EnumTelaRoot.Navegacao, null)));
            // A string parameter is not an `EnumTelaRoot`, so no image is produced.
            Assert.IsNotAssignableFrom<ImageSource>(imagem.Convert(EnumTelaRoot.Operacao, typeof(ImageSource), "Conf", null));

            var cor = new EstadoTelaRootColorConverter { CorOperacaoTrue = "White", CorOperacaoFalse = "#323232" };
            // This converter returns the configured colour string itself, not a `Color`.
            Assert.Equal("White", cor.Convert(EnumTelaRoot.Operacao, typeof(Color), EnumTelaRoot.Operacao, null));
            Assert.Equal("#323232", cor.Convert(EnumTelaRoot.Navegacao, typeof(Color), EnumTelaRoot.Operacao, null));
            // A null parameter gives a result that is not one of the configured strings.
            Assert.IsNotType<string>(cor.Convert(EnumTelaRoot.Navegacao, typeof(Color), null, null));
        }

        [Fact]
        public void AlturaDoTanqueEhAFracaoCheiaDaAlturaDoDesenho()
        {
            var conversor = new ConversorMultiploQuantidadeAtualTanque();
            // The values are capacity, quantity and drawing height: 500 / 2000 × 200 = 50.
            Assert.Equal(50.0, conversor.Convert(new object[] { 2000.0, 500.0, 200.0 }, typeof(double), null, null));
            // A missing quantity or capacity gives 0.
            Assert.Equal(0.0, conversor.Convert(new object[] { null, null, 200.0 }, typeof(double), null, null));
            Assert.Equal(0.0, conversor.Convert(new object[] { 2000.0, 500.0, null }, typeof(double), null, null)); // a altura ainda não resolvida
            // Int inputs are accepted and give the same 50.
            Assert.Equal(50.0, conversor.Convert(new object[] { 2000, 500, 200.0 }, typeof(double), null, null));
            // A single value, with no quantity or height, gives 0.
            Assert.Equal(0, conversor.Convert(new object[] { 2000.0 }, typeof(double), null, null));
        }

        /// <summary>
        /// Fails if the converter returned any image source other than a `ResourceImageSource`.
        /// </summary>
        static string IdDaImagem(object imagem) => ((ResourceImageSource)imagem).ResourceId;
    }
}
