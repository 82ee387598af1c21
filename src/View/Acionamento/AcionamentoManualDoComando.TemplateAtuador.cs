/*
 * Part of a Xamarin.Forms page that loads its XAML at runtime and builds the actuator item
 * template in code. Each item becomes a tappable frame with a centred label showing the actuator
 * number. The frame's colour follows the item's state, while its enabled flag and tap command come
 * from the page's view model, reached through the named page element found after loading.
 */
using System.Collections.Generic;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Solribex.Presentation.View.UseCase;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Acionamento
{
    public partial class AcionamentoManualDoComando : global::Xamarin.Forms.ContentPage, global::Solribex.Presentation.View.UseCase.PresenterBase<global::Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Acionamento.AcionamentoManualDoComandoViewModel, Void, Void>, global::Solribex.Presentation.View.PresenterHandle
    {
        /// <summary>
        /// Explicit interface implementation that exposes the page's Title to PresenterHandle.
        /// </summary>
        string global::Solribex.Presentation.View.PresenterHandle.Title => base.Title;

        private void __InitComponentRuntime() {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(AcionamentoManualDoComando));
            // This lookup must come after LoadFromXaml, because the named element exists only once
            // the XAML is parsed. The template bindings use it as their source.
            TelaAcionamentoManualDoComando = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.ContentPage>(this, "TelaAcionamentoManualDoComando");
        }

        private DataTemplate CriarTemplateAtuador()
        {
            // The factory runs for each created item, so the converter lookup and the controls are
            // made anew every time.
            return new DataTemplate(() =>
            {
                // Page resources win and application resources are the fallback. If neither has
                // the key, conversor stays null and Estado is bound without conversion.
                if (!Resources.TryGetValue("converterBgAtuador", out object conversor))
                    Application.Current?.Resources.TryGetValue("converterBgAtuador", out conversor);

                var quadro = new ProportionalFrame
                {
                    CornerRadius = 0f,
                    HasShadow = true,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    StyleClass = new List<string> { "FrameVerdeComponenteEletronica" }
                };
                quadro.SetBinding(VisualElement.BackgroundColorProperty, new Binding("Estado", converter: conversor as IValueConverter));
                // The source is the page, not the item, so every frame's enabled state follows
                // UILivre.
                quadro.SetBinding(VisualElement.IsEnabledProperty, new Binding("ModeloApresentacao.UILivre", source: TelaAcionamentoManualDoComando));

                var toque = new TapGestureRecognizer();
                toque.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ModeloApresentacao.BtnOperacaoAtuadores", source: TelaAcionamentoManualDoComando));
                // "." passes the item itself as the parameter, so the command knows which actuator
                // was tapped.
                toque.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                quadro.GestureRecognizers.Add(toque);

                var rotulo = new ProportionalLabel
                {
                    FontSize = 20,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    TextColor = Color.FromRgb(250, 250, 250)
                };
                rotulo.SetBinding(Label.TextProperty, new Binding("NumeroAtuador"));

                quadro.Content = rotulo;
                return quadro;
            });
        }
    }
}
