// Stand-in for the maker's layout library: an Entry for a number (double), Number kept in sync with Text.
using System.Globalization;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls.NumericEntry.Double
{
    /// <summary>
    /// An Entry whose <see cref="Number"/> (TwoWay by default) follows the typed Text ("2,5" and "2.5" both read 2.5;
    /// text that is no number leaves Number as it was), and whose Text shows Number, in the current culture, when Number is set.
    /// </summary>
    public class ProportionalDoubleEntry : Entry
    {
        public static readonly BindableProperty NumberProperty =
            BindableProperty.Create(nameof(Number), typeof(double), typeof(ProportionalDoubleEntry), 0.0, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((ProportionalDoubleEntry)b).MostrarNumero((double)n));

        public ProportionalDoubleEntry()
        {
            Text = Formatar(0.0);
            TextChanged += (s, e) =>
            {
                if (Ler(e.NewTextValue, out double numero) && numero != Number) Number = numero;
            };
        }

        public double Number
        {
            get => (double)GetValue(NumberProperty);
            set => SetValue(NumberProperty, value);
        }

        private void MostrarNumero(double numero)
        {
            if (!Ler(Text, out double atual) || atual != numero) Text = Formatar(numero);
        }

        private static string Formatar(double numero) => numero.ToString(CultureInfo.CurrentCulture);

        private static bool Ler(string texto, out double numero) =>
            double.TryParse((texto ?? string.Empty).Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out numero);
    }
}
