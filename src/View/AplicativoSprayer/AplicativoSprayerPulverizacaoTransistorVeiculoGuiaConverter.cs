/*
 * Picks and caches a Xamarin.Forms view for the bound view model in a one-way multi-binding. Four
 * view model types are handled: configuration, navigation, operation and report. Convert builds a
 * view the first time it sees a view model key, stores it, and returns that stored view on later
 * calls. Any other pair of inputs yields null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoTransistor;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoTransistor;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoTransistorComGuia;
using Solribex.Presentation.View.Components.Seletor;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.AplicativoSprayer
{
    public class AplicativoSprayerPulverizacaoTransistorVeiculoGuiaConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            IModeloApresentacaoConteudoPrincipal view = null;

            // Both values are needed. The first is checked only for type, so a missing selector
            // makes the result null.
            if (values != null
                && values.Length == 2
                && values[0] is IModeloApresentacaoSeletor
                && (view = values[1] as IModeloApresentacaoConteudoPrincipal) != null)
            {
                if (!dicionarioViews.ContainsKey(view))
                {
                    if (view is ConteudoCentralConfiguracaoTransistorViewModel configuracao)
                        dicionarioViews.Add(configuracao, new ConteudoCentralConfiguracaoTransistor(configuracao));

                    if (view is ConteudoCentralNavegacaoTransistorViewModel guia)
                        dicionarioViews.Add(guia, new ConteudoCentralNavegacaoTransistor(guia));

                    if (view is ConteudoCentralOperacaoTransistorViewModel bico)
                        dicionarioViews.Add(bico, new ConteudoCentralOperacaoTransistor(bico));

                    // The report view is built here in the same way as the other three.
                    if (view is ConteudoCentralRelatorioTransistorViewModel relatorio)
                        dicionarioViews.Add(relatorio, new ConteudoCentralRelatorioTransistor(relatorio));
                }

                // This lookup is checked again because a view model of any other type was not
                // added, and indexing with it would throw KeyNotFoundException.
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
        /// Entries are never removed, so views live as long as this converter does.
        /// </summary>
        readonly Dictionary<IModeloApresentacaoConteudoPrincipal, Xamarin.Forms.View> dicionarioViews = new Dictionary<IModeloApresentacaoConteudoPrincipal, Xamarin.Forms.View>();
    }
}
