// Stand-in for the maker's layout library (Seletor): the settings of the Seletor's side bars, attached to the Seletor
// (ConfiguracaoBarraBotoesInterativosDireita.X / ...Esquerda.X): colours, borders and fonts of the buttons (plain and
// two-phase), how many places the bar has, where the buttons start, and their order.
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Seletor
{
    public enum ModoExibicaoBarra
    {
        Normal,
        Padrao,
        Compacta,
        Simples,
        BiFasico,
        Visivel,
        Sempre,
        Primaria
    }

    public enum OrdenacaoBotoesBarraBotoesInterativos
    {
        /// <summary>Na ordem da lista, cada botão no seu lugar (os nulos são lugares vazios).</summary>
        Direta,
        /// <summary>Na ordem da lista, só os botões (os lugares vazios vão para o fim).</summary>
        DiretaOrdemPreenchimento,
        /// <summary>Do último para o primeiro.</summary>
        Invertida,
        /// <summary>Do último para o primeiro, só os botões.</summary>
        Decrescente
    }

    /// <summary>As propriedades anexadas de uma barra; cada lado (TLado) tem as suas.</summary>
    public abstract class ConfiguracaoBarraBotoesInterativos<TLado>
    {
        public static readonly BindableProperty AtributoFonteTituloBotoesProperty = Anexada("AtributoFonteTituloBotoes", typeof(FontAttributes), FontAttributes.None);
        public static readonly BindableProperty AtributoFonteTituloBotoesBiFasicosProperty = Anexada("AtributoFonteTituloBotoesBiFasicos", typeof(FontAttributes), FontAttributes.None);
        public static readonly BindableProperty CorBordaBotoesProperty = Anexada("CorBordaBotoes", typeof(Color), Color.Default);
        public static readonly BindableProperty CorBordaBotoesBiFasicosProperty = Anexada("CorBordaBotoesBiFasicos", typeof(Color), Color.Default);
        public static readonly BindableProperty CorFundoBotoesProperty = Anexada("CorFundoBotoes", typeof(Color), Color.Default);
        public static readonly BindableProperty CorFundoBotoesBiFasicosProperty = Anexada("CorFundoBotoesBiFasicos", typeof(Color), Color.Default);
        public static readonly BindableProperty CorFundoBotoesBiFasicosSelecionadoProperty = Anexada("CorFundoBotoesBiFasicosSelecionado", typeof(Color), Color.Default);
        public static readonly BindableProperty CorFundoPrimariaProperty = Anexada("CorFundoPrimaria", typeof(Color), Color.Default);
        public static readonly BindableProperty CorFundoSecundariaProperty = Anexada("CorFundoSecundaria", typeof(Color), Color.Default);
        public static readonly BindableProperty CorTituloBotoesProperty = Anexada("CorTituloBotoes", typeof(Color), Color.Default);
        public static readonly BindableProperty CorTituloBotoesBiFasicosProperty = Anexada("CorTituloBotoesBiFasicos", typeof(Color), Color.Default);
        public static readonly BindableProperty CorTituloBotoesBiFasicosSelecionadoProperty = Anexada("CorTituloBotoesBiFasicosSelecionado", typeof(Color), Color.Default);
        public static readonly BindableProperty ModoExibicaoBarraProperty = Anexada("ModoExibicaoBarra", typeof(ModoExibicaoBarra), ModoExibicaoBarra.Normal);
        public static readonly BindableProperty OrdenacaoBotoesBarraBotoesInterativosProperty = Anexada("OrdenacaoBotoesBarraBotoesInterativos", typeof(OrdenacaoBotoesBarraBotoesInterativos), OrdenacaoBotoesBarraBotoesInterativos.Direta);
        public static readonly BindableProperty PosicaoInicialBotoesBarraProperty = Anexada("PosicaoInicialBotoesBarra", typeof(int), 0);
        public static readonly BindableProperty QuantidadeMaximaBotoesBarraProperty = Anexada("QuantidadeMaximaBotoesBarra", typeof(int), 7);
        public static readonly BindableProperty RaioBordaBotoesProperty = Anexada("RaioBordaBotoes", typeof(float), -1f);
        public static readonly BindableProperty RaioBordaBotoesBiFasicosProperty = Anexada("RaioBordaBotoesBiFasicos", typeof(float), -1f);

        /// <summary>Uma mudança numa configuração refaz a barra do Seletor em que ela está.</summary>
        private static BindableProperty Anexada(string nome, System.Type tipo, object padrao) =>
            BindableProperty.CreateAttached(nome, tipo, typeof(TLado), padrao, propertyChanged: (b, _, __) => (b as Seletor)?.AtualizarBarras());
    }

    public sealed class ConfiguracaoBarraBotoesInterativosDireita : ConfiguracaoBarraBotoesInterativos<ConfiguracaoBarraBotoesInterativosDireita>
    {
        private ConfiguracaoBarraBotoesInterativosDireita() { }
    }

    public sealed class ConfiguracaoBarraBotoesInterativosEsquerda : ConfiguracaoBarraBotoesInterativos<ConfiguracaoBarraBotoesInterativosEsquerda>
    {
        private ConfiguracaoBarraBotoesInterativosEsquerda() { }
    }
}
