// Stand-in for the maker's layout library (Figma controls): a floating indicator of an operation value. No renderer: it holds its value.
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.IndicadoresFlutuantes
{
    public enum EnumTipoIndicador
    {
        Velocidade,
        Vazao,
        Pressao
    }

    public class IndicadorDeOperacao : ContentView
    {
        public static readonly BindableProperty TipoIndicadorProperty =
            BindableProperty.Create(nameof(TipoIndicador), typeof(EnumTipoIndicador), typeof(IndicadorDeOperacao), EnumTipoIndicador.Velocidade);

        public static readonly BindableProperty ValorProperty =
            BindableProperty.Create(nameof(Valor), typeof(float), typeof(IndicadorDeOperacao), 0f);

        public EnumTipoIndicador TipoIndicador
        {
            get => (EnumTipoIndicador)GetValue(TipoIndicadorProperty);
            set => SetValue(TipoIndicadorProperty, value);
        }

        public float Valor
        {
            get => (float)GetValue(ValorProperty);
            set => SetValue(ValorProperty, value);
        }
    }
}
