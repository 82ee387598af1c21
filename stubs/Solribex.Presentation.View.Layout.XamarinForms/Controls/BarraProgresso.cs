// Stand-in for the maker's layout library: a progress bar with a legend. No renderer: it holds its values and shows the legend in a Label.
using System;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls
{
    public enum TipoLegendaBarraProgresso
    {
        Nenhuma,
        Percentual,
        Valor
    }

    /// <summary>A bar filled to ValorAtual out of ValorMaximo (100 unless set), with a legend ("40%" when Percentual).</summary>
    public class BarraProgresso : ContentView
    {
        public static readonly BindableProperty CorProperty = Criar(nameof(Cor), typeof(Color), Color.Default);
        public static readonly BindableProperty CorFundoProperty = Criar(nameof(CorFundo), typeof(Color), Color.Default);
        public static readonly BindableProperty LarguraBordaProperty = Criar(nameof(LarguraBorda), typeof(double), 0.0);
        public static readonly BindableProperty TamanhoFonteLegendaProperty = Criar(nameof(TamanhoFonteLegenda), typeof(double), 14.0);
        public static readonly BindableProperty TipoLegendaProperty = Criar(nameof(TipoLegenda), typeof(TipoLegendaBarraProgresso), TipoLegendaBarraProgresso.Percentual);
        public static readonly BindableProperty ValorAtualProperty = Criar(nameof(ValorAtual), typeof(double), 0.0);
        public static readonly BindableProperty ValorMaximoProperty = Criar(nameof(ValorMaximo), typeof(double), 100.0);

        private readonly Label legenda = new Label();

        public BarraProgresso()
        {
            Content = legenda;
            Atualizar();
        }

        public Color Cor { get => (Color)GetValue(CorProperty); set => SetValue(CorProperty, value); }
        public Color CorFundo { get => (Color)GetValue(CorFundoProperty); set => SetValue(CorFundoProperty, value); }
        public double LarguraBorda { get => (double)GetValue(LarguraBordaProperty); set => SetValue(LarguraBordaProperty, value); }
        public double TamanhoFonteLegenda { get => (double)GetValue(TamanhoFonteLegendaProperty); set => SetValue(TamanhoFonteLegendaProperty, value); }
        public TipoLegendaBarraProgresso TipoLegenda { get => (TipoLegendaBarraProgresso)GetValue(TipoLegendaProperty); set => SetValue(TipoLegendaProperty, value); }
        public double ValorAtual { get => (double)GetValue(ValorAtualProperty); set => SetValue(ValorAtualProperty, value); }
        public double ValorMaximo { get => (double)GetValue(ValorMaximoProperty); set => SetValue(ValorMaximoProperty, value); }

        /// <summary>The legend text shown.</summary>
        public string Legenda => legenda.Text;

        private void Atualizar()
        {
            double fracao = ValorMaximo > 0 ? Math.Max(0, Math.Min(1, ValorAtual / ValorMaximo)) : 0;
            legenda.FontSize = TamanhoFonteLegenda;
            legenda.Text = TipoLegenda switch
            {
                TipoLegendaBarraProgresso.Percentual => $"{Math.Round(fracao * 100)}%",
                TipoLegendaBarraProgresso.Valor => ValorAtual.ToString(System.Globalization.CultureInfo.InvariantCulture),
                _ => string.Empty,
            };
        }

        private static BindableProperty Criar(string nome, Type tipo, object padrao) =>
            BindableProperty.Create(nome, tipo, typeof(BarraProgresso), padrao, propertyChanged: (b, o, n) => ((BarraProgresso)b).Atualizar());
    }
}
