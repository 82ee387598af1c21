/*
 * Maps a bound pair of values to a Xamarin.Forms view for the bound view model, as a one-way
 * multi-binding converter. Convert checks the pair, builds a view the first time a view model key
 * is seen, and returns the stored view after that. This lets repeated binding updates reuse one
 * view per view model.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoPonteH;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoPonteH;
using Solribex.Presentation.View.Components.Seletor;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.AplicativoSprayer
{
    public class AplicativoSprayerPonteHConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            IModeloApresentacaoConteudoPrincipal view = null;

            // Both values must be present. The first only has to implement
            // IModeloApresentacaoSeletor and is not used otherwise, so while it is null the result
            // is null.
            if (values != null
                && values.Length == 2
                && values[0] is IModeloApresentacaoSeletor
                && (view = values[1] as IModeloApresentacaoConteudoPrincipal) != null)
            {
                if (!dicionarioViews.ContainsKey(view))
                {
                    if (view is ConteudoCentralConfiguracaoPonteHViewModel configuracao)
                        dicionarioViews.Add(configuracao, new ConteudoCentralConfiguracaoPonteH(configuracao));

                    if (view is ConteudoCentralNavegacaoPonteHGuiaViewModel guia)
                        dicionarioViews.Add(guia, new ConteudoCentralNavegacaoPonteH(guia));

                    if (view is ConteudoCentralOperacaoPonteHViewModel bico)
                        dicionarioViews.Add(bico, new ConteudoCentralOperacaoPonteH(bico));
                }

                // This check is repeated because a view model of any other type adds no entry, and
                // indexing with it would throw KeyNotFoundException.
                if (dicionarioViews.ContainsKey(view))
                    return dicionarioViews[view];
            }
            return null;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Entries are never removed, so each view stays alive as long as this converter instance
        /// does.
        /// </summary>
        readonly Dictionary<IModeloApresentacaoConteudoPrincipal, Xamarin.Forms.View> dicionarioViews = new Dictionary<IModeloApresentacaoConteudoPrincipal, Xamarin.Forms.View>();
    }
}
