using System;
using System.Collections.Generic;
using System.Linq;
using Solribex.Aplicacao.Pulverizacao.Sprayer.EstilosDaAplicacao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.Acionamento;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.Configuracao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.Informacao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.PopUp;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.Teste;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Tests
{
    /// <summary>Each style dictionary loads from its XAML, with its keys, its styles and its merged dictionaries.</summary>
    public class EstilosTests
    {
        // The screens' dictionaries name the palette ({StaticResource Verde}) that the application holds.
        static EstilosTests()
        {
            if (Application.Current == null) new Application();
            if (!Application.Current.Resources.MergedDictionaries.OfType<Cores>().Any())
                Application.Current.Resources.MergedDictionaries.Add(new Cores());
        }

        [Theory]
        [InlineData("Verde", "#789720")]
        [InlineData("Vermelho", "#E20613")]
        [InlineData("Chumbo", "#323232")]
        [InlineData("CheckBox", "#007C74")]
        public void CoresTemAPaleta(string chave, string hex)
        {
            var cores = new Cores();
            Assert.Equal(20, cores.Count);
            Assert.Equal(Color.FromHex(hex), cores[chave]);
        }

        [Fact]
        public void EstilosImplicitosValemPorTipo()
        {
            var implicitos = new EstilosImplicitos();
            var entry = Assert.IsType<Style>(implicitos[typeof(Entry).FullName]);
            Assert.True(entry.ApplyToDerivedTypes);
            Assert.Equal(Keyboard.Numeric, Valor(entry, "Keyboard"));
            Assert.Equal(15, Valor(entry, "MaxLength"));
            Assert.Equal(LayoutOptions.FillAndExpand, Valor(entry, "HorizontalOptions"));
            Assert.Equal(LineBreakMode.NoWrap, Valor(Assert.IsType<Style>(implicitos[typeof(Label).FullName]), "LineBreakMode"));
            Assert.Equal(0.0, Valor(Assert.IsType<Style>(implicitos[typeof(Grid).FullName]), "RowSpacing"));
            Assert.Equal(new Thickness(0), Valor(Assert.IsType<Style>(implicitos[typeof(Frame).FullName]), "Padding"));
        }

        [Theory]
        [InlineData(typeof(EstilosDeLayouts), "GridBase", "BackgroundColor", "#EFEFEF")]
        [InlineData(typeof(EstilosDeLayouts), "FrameCaixasConfiguracao", "BorderColor", "#717171")]
        [InlineData(typeof(EstilosDeComponentes), "CheckBoxPadrao", "Color", "#007C74")]
        [InlineData(typeof(EstilosDeComponentes), "LabelCaixasConfiguracoes", "BackgroundColor", "#323232")]
        [InlineData(typeof(EstilosDoRoot), "LabelFonteCaixaConfiguracao", "TextColor", "#FAFAFA")]
        [InlineData(typeof(EstiloDePopUp), "FrameBotaoCinza", "BackgroundColor", "#D1D3D4")]
        [InlineData(typeof(EstilosDeTeste), "FrameVoltar", "BackgroundColor", "#D1D3D4")]
        [InlineData(typeof(EstilosDeTeste), "LabelCaixasVolume", "BackgroundColor", "#3B5B10")]
        [InlineData(typeof(EstilosDeInformacao), "FonteFrameCaixaEnderecoEletronica", "TextColor", "#93989E")]
        [InlineData(typeof(EstilosDeConfiguracao), "FrameCancelar", "BackgroundColor", "#E20613")]
        [InlineData(typeof(EstilosDeAcionamento), "FrameCinzaClaro", "BorderColor", "#323232")]
        public void EstiloDeClasseTemSuasCores(Type dicionario, string classe, string propriedade, string hex)
            => Assert.Equal(Color.FromHex(hex), Valor(EstiloDeClasse(Criar(dicionario), classe), propriedade));

        [Theory]
        [InlineData(typeof(EstilosDeLayouts), "FrameBotao", "CornerRadius", 5f)]
        [InlineData(typeof(EstilosDeComponentes), "LabelFonte28CenterBold", "FontAttributes", FontAttributes.Bold)]
        [InlineData(typeof(EstilosDeComponentes), "LabelFonte13Center", "FontSize", 13.0)]
        [InlineData(typeof(EstilosDoRoot), "FonteFrameSuperiorCentral", "HorizontalTextAlignment", TextAlignment.Center)]
        [InlineData(typeof(EstiloDePopUp), "FramePopUpCentral", "IsClippedToBounds", true)]
        [InlineData(typeof(EstilosDeTeste), "LabelTituloEstadoDaCalibracao", "FontSize", 50.0)]
        [InlineData(typeof(EstilosDeInformacao), "FrameSemSombra", "HasShadow", false)]
        [InlineData(typeof(EstilosDeConfiguracao), "FrameVoltar", "CornerRadius", 8f)]
        [InlineData(typeof(EstilosDeAcionamento), "LabelFonteButtonConfiguracao", "FontSize", 20.0)]
        public void EstiloDeClasseTemSeusValores(Type dicionario, string classe, string propriedade, object esperado)
            => Assert.Equal(esperado, Valor(EstiloDeClasse(Criar(dicionario), classe), propriedade));

        [Theory]
        [InlineData(typeof(EstilosDoRoot), "FrameVerdeComponenteEletronica")]
        [InlineData(typeof(EstilosDeTeste), "FrameConfirmar")]
        [InlineData(typeof(EstilosDeInformacao), "FrameMarromComponenteEletronica")]
        [InlineData(typeof(EstilosDeAcionamento), "FrameVerdeComponenteEletronica")]
        public void CorDinamicaFicaLigadaAChave(Type dicionario, string classe)
        {
            var valor = Assert.IsType<DynamicResource>(Valor(EstiloDeClasse(Criar(dicionario), classe), "BackgroundColor"));
            Assert.True(Application.Current.Resources.TryGetValue(valor.Key, out var cor));
            Assert.IsType<Color>(cor);
        }

        [Theory]
        [InlineData(typeof(EstilosDoRoot))]
        [InlineData(typeof(EstiloDePopUp))]
        [InlineData(typeof(EstilosDeTeste))]
        [InlineData(typeof(EstilosDeInformacao))]
        [InlineData(typeof(EstilosDeConfiguracao))]
        [InlineData(typeof(EstilosDeAcionamento))]
        public void DicionariosDasTelasJuntamOsDaAplicacao(Type dicionario)
        {
            var estilos = Criar(dicionario);
            Assert.Collection(estilos.MergedDictionaries,
                d => Assert.IsType<EstilosImplicitos>(d),
                d => Assert.IsType<EstilosDeLayouts>(d),
                d => Assert.IsType<EstilosDeComponentes>(d));
            // reached only through the merged dictionaries
            Assert.False(estilos.ContainsKey(typeof(Label).FullName));
            Assert.Equal(typeof(Label), Assert.IsType<Style>(estilos[typeof(Label).FullName]).TargetType);
            Assert.Equal(24.0, Valor(EstiloDeClasse(estilos, "LabelFonte24"), "FontSize"));
            Assert.Equal(Color.FromHex("#323232"), Valor(EstiloDeClasse(estilos, "GridBarraLateralEsquerda"), "BackgroundColor"));
        }

        [Fact]
        public void EstiloDeAcionamentoValeParaAImagemDaSolribex()
        {
            var estilo = EstiloDeClasse(new EstilosDeAcionamento(), "ImagemEscala");
            Assert.Equal(typeof(ImageSolribex), estilo.TargetType);
            Assert.True(estilo.ApplyToDerivedTypes);
            Assert.Equal(LayoutOptions.CenterAndExpand, Valor(estilo, "HorizontalOptions"));
        }

        static ResourceDictionary Criar(Type dicionario) => (ResourceDictionary)Activator.CreateInstance(dicionario);

        static Style EstiloDeClasse(ResourceDictionary dicionario, string classe)
        {
            Assert.True(dicionario.TryGetValue("Xamarin.Forms.StyleClass." + classe, out var estilos), classe);
            return Assert.Single((IList<Style>)estilos);
        }

        static object Valor(Style estilo, string propriedade) => estilo.Setters.Single(s => s.Property.PropertyName == propriedade).Value;
    }
}
