/*
 * Turns a pair of bound values into a cached Xamarin.Forms view, for a one-way multi-binding. The
 * second value picks which of three views is built: configuration, navigation or operation. Each
 * view is built only on the first request for its view model and is reused after that. ConvertBack
 * is not supported.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoIsoBus;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoIsoBus;
using Solribex.Presentation.View.Components.Seletor;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.AplicativoSprayer
{
    public class AplicativoSprayerPulverizacaoIsoBusVeiculoNenhumConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            IModeloApresentacaoConteudoPrincipal view = null;

            // The first value is only checked for type. For example, [null, vm] returns null,
            // while [selector, vm] goes on to the cache.
            if (values != null
                && values.Length == 2
                && values[0] is IModeloApresentacaoSeletor
                && (view = values[1] as IModeloApresentacaoConteudoPrincipal) != null)
            {
                if (!dicionarioViews.ContainsKey(view))
                {
                    if (view is ConteudoCentralConfiguracaoIsoBusViewModel configuracao)
                        dicionarioViews.Add(configuracao, new ConteudoCentralConfiguracaoIsoBus(configuracao));

                    // Each navigation view is constructed with its own new
                    // SinglePrecisionScreenFactory.
                    if (view is ConteudoCentralNavegacaoIsoBusViewModel navegacao)
                        dicionarioViews.Add(navegacao, new ConteudoCentralNavegacaoIsoBus(navegacao, new Solribex.Drawing.Application.Screens.SinglePrecision.SinglePrecisionScreenFactory()));

                    if (view is ConteudoCentralOperacaoIsoBusViewModel bico)
                        dicionarioViews.Add(bico, new ConteudoCentralOperacaoIsoBus(bico));
                }
                // This second lookup matters because view models of other types are never added.
                // For them Convert returns null on every call.
                if (dicionarioViews.ContainsKey(view))
                    return dicionarioViews[view];
            }
            return null;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        readonly Dictionary<IModeloApresentacaoConteudoPrincipal, Xamarin.Forms.View> dicionarioViews = new Dictionary<IModeloApresentacaoConteudoPrincipal, Xamarin.Forms.View>();
    }
}
