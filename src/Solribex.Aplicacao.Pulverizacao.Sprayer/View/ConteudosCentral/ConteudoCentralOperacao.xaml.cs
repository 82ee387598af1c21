using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoIsoBus;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral;

public partial class ConteudoCentralOperacao : ContentView
{
    public static readonly BindableProperty ConteudoCentralOperacaoViewModelProperty = BindableProperty.Create(
        nameof(ConteudoCentralOperacaoViewModel),
        typeof(ConteudoCentralOperacaoIsoBusViewModel),
        typeof(ConteudoCentralOperacao), null, BindingMode.TwoWay, propertyChanged: OnConteudoCentralOperacaoViewModelChanged);

    private DataTemplate CriarTemplateAtuador()
    {
        return new DataTemplate(() =>
        {
            var frameAtuador = new ProportionalFrame();
            frameAtuador.SetBinding(VisualElement.BackgroundColorProperty,
                new Binding("Estado", converter: (IValueConverter)BuscarRecurso("converterBgAtuador")));
            frameAtuador.CornerRadius = 0f;
            frameAtuador.HasShadow = true;
            frameAtuador.HorizontalOptions = LayoutOptions.FillAndExpand;

            var toqueAtuador = new TapGestureRecognizer();
            toqueAtuador.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("BtnOperacaoAtuadores", source: conteudoCentralOperacaoView));
            toqueAtuador.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            frameAtuador.GestureRecognizers.Add(toqueAtuador);

            var textoAtuador = new ProportionalLabel
            {
                FontSize = 20,
                HorizontalTextAlignment = TextAlignment.Center
            };
            textoAtuador.SetBinding(Label.TextProperty, new Binding("NumeroAtuador"));
            textoAtuador.TextColor = Color.FromRgb(250, 250, 250);
            textoAtuador.VerticalTextAlignment = TextAlignment.Center;

            frameAtuador.Content = textoAtuador;
            return frameAtuador;
        });
    }

    private object BuscarRecurso(string chave)
    {
        if (Resources != null && Resources.TryGetValue(chave, out var recurso))
            return recurso;
        return Application.Current?.Resources[chave];
    }
}
