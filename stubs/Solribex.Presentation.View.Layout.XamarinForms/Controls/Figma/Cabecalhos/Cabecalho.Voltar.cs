// Stand-in for the maker's layout library (Figma controls): the header's "Voltar" part (StyleId "Voltar", the
// TipoCabecalho Voltar); a tap runs ComandoVoltar.
using System.Windows.Input;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.Cabecalhos
{
    public partial class Cabecalho
    {
        private Xamarin.Forms.View parteVoltar;

        public static readonly BindableProperty ComandoVoltarProperty =
            BindableProperty.Create(nameof(ComandoVoltar), typeof(ICommand), typeof(Cabecalho));

        public ICommand ComandoVoltar
        {
            get => (ICommand)GetValue(ComandoVoltarProperty);
            set => SetValue(ComandoVoltarProperty, value);
        }

        /// <summary>A parte Voltar só aparece no cabeçalho do tipo Voltar.</summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == nameof(TipoCabecalho) && parteVoltar != null) parteVoltar.IsVisible = TipoCabecalho == EnumTipoHeader.Voltar;
        }
    }
}
