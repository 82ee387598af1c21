// Stand-in for the maker's layout library (Figma controls): the Power button; a tap runs Comando. No renderer: it holds its state.
using System.Windows.Input;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.BotoesPower
{
    public class BotaoPower : ContentView
    {
        public static readonly BindableProperty ComandoProperty =
            BindableProperty.Create(nameof(Comando), typeof(ICommand), typeof(BotaoPower));

        public static readonly BindableProperty LigadoProperty =
            BindableProperty.Create(nameof(Ligado), typeof(bool), typeof(BotaoPower), false, BindingMode.TwoWay);

        public BotaoPower()
        {
            var toque = new TapGestureRecognizer();
            toque.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(Comando), source: this));
            GestureRecognizers.Add(toque);
        }

        public ICommand Comando
        {
            get => (ICommand)GetValue(ComandoProperty);
            set => SetValue(ComandoProperty, value);
        }

        public bool Ligado
        {
            get => (bool)GetValue(LigadoProperty);
            set => SetValue(LigadoProperty, value);
        }
    }
}
