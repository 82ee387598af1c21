using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Componentes
{
    /// <summary>O nodo do tanque no mapa: quanto há no tanque, em litros e em porcentagem da capacidade.</summary>
    public partial class NodoTanquePulverizacao : ContentView
    {
        /// <summary>
        /// There is no default value, so the tank stays null until a binding or caller sets it.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty =
            BindableProperty.Create(nameof(ModeloApresentacao), typeof(Tanque), typeof(NodoTanquePulverizacao));

        public NodoTanquePulverizacao()
        {
            InitializeComponent();
        }

        public Tanque ModeloApresentacao
        {
            get => (Tanque)GetValue(ModeloApresentacaoProperty);
            set => SetValue(ModeloApresentacaoProperty, value);
        }
    }
}
