// Stand-in for the maker's layout library (Figma controls): the header's "Voltar" part, for the headers of the
// Voltar / VoltarComTitulo / InicioDePipeline kinds; a tap on it runs ComandoVoltar.
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace Solribex.Presentation.View.Layout.XamarinForms.Controls.Figma.Cabecalhos
{
    public partial class Cabecalho
    {
        /// <summary>The command of the "Voltar" part (StyleId "Voltar"): once given, that part takes the place of Cancelar and Confirmar.</summary>
        public static readonly BindableProperty ComandoVoltarProperty =
            BindableProperty.Create(nameof(ComandoVoltar), typeof(ICommand), typeof(Cabecalho),
                propertyChanged: (b, antigo, novo) => ((Cabecalho)b).MostrarVoltar());

        public ICommand ComandoVoltar
        {
            get => (ICommand)GetValue(ComandoVoltarProperty);
            set => SetValue(ComandoVoltarProperty, value);
        }

        private void MostrarVoltar()
        {
            var grade = (Grid)Content;
            if (grade.Children.Any(v => v.StyleId == "Voltar")) return;
            foreach (var parte in grade.Children.Where(v => v.StyleId != null).ToList()) grade.Children.Remove(parte);
            grade.Children.Add(Parte("Voltar", ComandoVoltarProperty), 0, 0);
        }
    }
}
