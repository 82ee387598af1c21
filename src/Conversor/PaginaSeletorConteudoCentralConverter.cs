/*
 * Maps a pair of bound view models to the central content view to show, building each view once
 * and reusing it on later conversions. The first value must be a selector view model and only
 * gates the conversion; the second picks the view by its concrete type. Views stay in a
 * per-converter dictionary for its whole lifetime, so the same view instance comes back each time
 * that view model is bound again.
 */
using PropertyChanged;
using System;
using System.Collections.Generic;
using System.Globalization;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoIsoBus;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral;
using Solribex.Presentation.View.Components.Seletor;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Conversor
{
    [AddINotifyPropertyChangedInterface]
    public class PaginaSeletorConteudoCentralConverter : IMultiValueConverter
    {
        /// <summary>
        /// Cache keyed by view model, using the key type's equality; entries are never removed, so
        /// every view and its view model stay referenced while this converter lives.
        /// </summary>
        private readonly Dictionary<IModeloApresentacaoConteudoPrincipal, Xamarin.Forms.View> dicionarioViews = new Dictionary<IModeloApresentacaoConteudoPrincipal, Xamarin.Forms.View>();
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if(values != null  && values.Length == 2 && values[0] is IModeloApresentacaoSeletor && values[1] is IModeloApresentacaoConteudoPrincipal){
                var conteudoPrincipalModeloApresentacao = values[1] as IModeloApresentacaoConteudoPrincipal;
                // Only the three handled view model types get an entry; any other type adds
                // nothing and is tested again on every call.
                if(!dicionarioViews.ContainsKey( conteudoPrincipalModeloApresentacao))
                {
                    if(conteudoPrincipalModeloApresentacao is ConteudoCentralConfiguracaoIsoBusViewModel)
                        dicionarioViews.Add(conteudoPrincipalModeloApresentacao , new Sprayer.View.ConteudosCentral.ConteudoCentralConfiguracao((ConteudoCentralConfiguracaoIsoBusViewModel)conteudoPrincipalModeloApresentacao));
                    if (conteudoPrincipalModeloApresentacao is ConteudoCentralOperacaoIsoBusViewModel)
                        dicionarioViews.Add(conteudoPrincipalModeloApresentacao, new Sprayer.View.ConteudosCentral.ConteudoCentralOperacao((ConteudoCentralOperacaoIsoBusViewModel)conteudoPrincipalModeloApresentacao));
                    if (conteudoPrincipalModeloApresentacao is ConteudoCentralNavegacao2ViewModel)
                        dicionarioViews.Add(conteudoPrincipalModeloApresentacao, new Sprayer.View.ConteudosCentral.ConteudoCentralNavegacao2((ConteudoCentralNavegacao2ViewModel)conteudoPrincipalModeloApresentacao));
                }

                // An unhandled view model type yields null, so the binding target receives no
                // content.
                return dicionarioViews.ContainsKey(conteudoPrincipalModeloApresentacao) ? dicionarioViews[conteudoPrincipalModeloApresentacao] : null;
            }
            return null;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // Only one-way use is possible: any attempt to push a view back to the view models
            // throws.
            throw new NotSupportedException();
        }
    }
}
