/*
 * A map node that holds two bindable doubles, spray radius and plant volume, and shows each as a
 * formatted string. When either double changes, its property-changed callback raises change notice
 * for the matching string (Raio or Volume), so XAML bound to the strings refreshes.
 */
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Componentes
{
    /// <summary>O nodo da pulverização no mapa: o raio da pulverização e o volume da planta, reais.</summary>
    public partial class NodoPulverizacao : ContentView
    {
        /// <summary>
        /// Raio is a computed getter with no notice of its own, so this callback is what makes a
        /// new radius reach the screen.
        /// </summary>
        public static readonly BindableProperty RaioPulverizacaoRealProperty =
            BindableProperty.Create(nameof(RaioPulverizacaoReal), typeof(double), typeof(NodoPulverizacao), 0.0,
                propertyChanged: (nodo, _, __) => ((NodoPulverizacao)nodo).OnPropertyChanged(nameof(Raio)));

        public static readonly BindableProperty VolumePlantaRealProperty =
            BindableProperty.Create(nameof(VolumePlantaReal), typeof(double), typeof(NodoPulverizacao), 0.0,
                propertyChanged: (nodo, _, __) => ((NodoPulverizacao)nodo).OnPropertyChanged(nameof(Volume)));

        public NodoPulverizacao()
        {
            InitializeComponent();
        }

        /// <summary>Raio da pulverização (m).</summary>
        public double RaioPulverizacaoReal
        {
            get => (double)GetValue(RaioPulverizacaoRealProperty);
            set => SetValue(RaioPulverizacaoRealProperty, value);
        }

        public double VolumePlantaReal
        {
            get => (double)GetValue(VolumePlantaRealProperty);
            set => SetValue(VolumePlantaRealProperty, value);
        }

        /// <summary>O raio e o volume como o nodo os escreve.</summary>
        public string Raio => FormatoBrasileiro.Numero(RaioPulverizacaoReal, 1);
        /// <summary>
        /// Volume is recomputed on each read. Without the callback on VolumePlantaRealProperty,
        /// bindings would keep the old text.
        /// </summary>
        public string Volume => FormatoBrasileiro.Numero(VolumePlantaReal, 1);
    }
}
