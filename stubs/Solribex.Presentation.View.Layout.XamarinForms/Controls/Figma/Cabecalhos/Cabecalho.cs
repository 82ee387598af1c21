// Stand-in for the maker's layout library (Figma controls): the screen header, Cancelar | title | Confirmar; a tap on a side runs its command.
using System.Windows.Input;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.Cabecalhos
{
    public enum EnumTipoHeader
    {
        Padrao,
        Normal,
        CancelarConfirmar,
        Interno,
        Mk1,
        Voltar,
        VoltarComTitulo,
        InicioDePipeline
    }

    /// <summary>
    /// A header: a "Cancelar" part (StyleId "Cancelar") that runs ComandoCancelar when tapped, a Label with TextoCentral,
    /// and a "Confirmar" part (StyleId "Confirmar") that runs ComandoConfirmar. No renderer: TipoCabecalho is only held.
    /// </summary>
    public partial class Cabecalho : ContentView
    {
        public static readonly BindableProperty ComandoCancelarProperty =
            BindableProperty.Create(nameof(ComandoCancelar), typeof(ICommand), typeof(Cabecalho));

        public static readonly BindableProperty ComandoConfirmarProperty =
            BindableProperty.Create(nameof(ComandoConfirmar), typeof(ICommand), typeof(Cabecalho));

        public static readonly BindableProperty TextoCentralProperty =
            BindableProperty.Create(nameof(TextoCentral), typeof(string), typeof(Cabecalho));

        public static readonly BindableProperty TipoCabecalhoProperty =
            BindableProperty.Create(nameof(TipoCabecalho), typeof(EnumTipoHeader), typeof(Cabecalho), EnumTipoHeader.Padrao);

        public Cabecalho()
        {
            var titulo = new Label { HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center };
            titulo.SetBinding(Label.TextProperty, new Binding(nameof(TextoCentral), source: this));
            var grade = new Grid();
            grade.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grade.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) });
            grade.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grade.Children.Add(Parte("Cancelar", ComandoCancelarProperty), 0, 0);
            grade.Children.Add(titulo, 1, 0);
            grade.Children.Add(Parte("Confirmar", ComandoConfirmarProperty), 2, 0);
            Content = grade;
        }

        public ICommand ComandoCancelar
        {
            get => (ICommand)GetValue(ComandoCancelarProperty);
            set => SetValue(ComandoCancelarProperty, value);
        }

        public ICommand ComandoConfirmar
        {
            get => (ICommand)GetValue(ComandoConfirmarProperty);
            set => SetValue(ComandoConfirmarProperty, value);
        }

        public string TextoCentral
        {
            get => (string)GetValue(TextoCentralProperty);
            set => SetValue(TextoCentralProperty, value);
        }

        public EnumTipoHeader TipoCabecalho
        {
            get => (EnumTipoHeader)GetValue(TipoCabecalhoProperty);
            set => SetValue(TipoCabecalhoProperty, value);
        }

        private Xamarin.Forms.View Parte(string nome, BindableProperty comando)
        {
            var parte = new ContentView { StyleId = nome, Content = new Label { Text = nome } };
            var toque = new TapGestureRecognizer();
            toque.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(comando.PropertyName, source: this));
            parte.GestureRecognizers.Add(toque);
            return parte;
        }
    }
}
