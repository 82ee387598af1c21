/*
 * Builds the page's item templates, each a ProportionalFrame around a fresh label whose text shows
 * the item itself. The node template colours its frame from the page's
 * ModeloApresentacao.EstadoBotaoComando. The green and brown templates get their look from style
 * classes.
 */
using System.Collections.Generic;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Informacao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.Layout;
using Solribex.Presentation.View.Layout.XamarinForms.Controls;
using Solribex.Presentation.View.UseCase;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.Informacao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EnderecoDaEletronica : ContentPage, PresenterBase<EnderecoDaEletronicaViewModel, Void, Void>
    {
        // Modelo do nodo: a cor de fundo acompanha o estado do botão de comando da tela.
        private DataTemplate ModeloNodo()
        {
            // The factory runs once per displayed item, so the "ConverterNodo" resource lookup
            // happens then, not when ModeloNodo is called; the resource must exist by that time.
            return new DataTemplate(() =>
            {
                var moldura = new ProportionalFrame
                {
                    CornerRadius = 8f,
                    HasShadow = true,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Content = CriarRotuloComponente()
                };

                // The source is the page, not the item's BindingContext, so every node's colour
                // follows the one command-button state while its text still follows its own item.
                moldura.SetBinding(
                    VisualElement.BackgroundColorProperty,
                    new Binding(
                        "ModeloApresentacao.EstadoBotaoComando",
                        converter: (IValueConverter)Resources["ConverterNodo"],
                        source: this));

                return moldura;
            });
        }

        // Modelo do componente eletrônico em moldura verde.
        private DataTemplate ModeloComponenteVerde()
        {
            return new DataTemplate(() => new ProportionalFrame
            {
                StyleClass = new List<string> { "FrameVerdeComponenteEletronica" },
                Content = CriarRotuloComponente()
            });
        }

        // Modelo do componente eletrônico em moldura marrom.
        private DataTemplate ModeloComponenteMarrom()
        {
            return new DataTemplate(() =>
            {
                var rotulo = CriarRotuloComponente();
                // Vertical centering of the label is the only difference from the green template.
                rotulo.VerticalOptions = LayoutOptions.Center;

                return new ProportionalFrame
                {
                    StyleClass = new List<string> { "FrameMarromComponenteEletronica" },
                    Content = rotulo
                };
            });
        }

        /// <summary>
        /// Returns a new label on every call, because one view instance can't sit inside several
        /// templated frames.
        /// </summary>
        private static ProportionalLabel CriarRotuloComponente()
        {
            var rotulo = new ProportionalLabel
            {
                FontSize = 20,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = Color.FromRgb(250, 250, 250)
            };

            // The "." path binds to the binding context itself, so the label shows the item as
            // text.
            rotulo.SetBinding(Label.TextProperty, new Binding("."));

            return rotulo;
        }
    }
}

//
// Descrição da tela:
//  
//  Imprime a descrição completa do componente eletrônico e os endereços da sua ligação com o plugue da máquina.
