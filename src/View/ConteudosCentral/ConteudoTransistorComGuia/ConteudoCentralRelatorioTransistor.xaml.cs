/*
 * Shows the operation report for a view model by turning the bindable view model into the view's
 * content. Setting the view model, whether from the constructor or a two-way binding, makes the
 * change callback build a new ConteudoCentralRelatorio from that value and put it in place as
 * Content.
 */
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Services;
using System.IO;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoTransistor;
using Solribex.Maquina.Mensagens;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoTransistorComGuia
{
    [XamlCompilation(compilationOptions: XamlCompilationOptions.Compile)]
    public partial class ConteudoCentralRelatorioTransistor : ContentView
    {
        /// <summary>
        /// Registered under the name Conteudo, so bindings target that name. It starts as null and
        /// binds two-way by default.
        /// </summary>
        public static readonly BindableProperty ModeloApresentacaoProperty =
            BindableProperty.Create(nameof(Conteudo), typeof(ConteudoCentralRelatorioTransistorViewModel),
                typeof(ConteudoCentralRelatorioTransistor),
                null, defaultBindingMode: BindingMode.TwoWay, null,
                OnModeloApresentacaoChanged);

        /// <summary>Mostra o relatório (<see cref="ConteudoCentralRelatorio"/>) do que a operação registrou.</summary>
        public ConteudoCentralRelatorioTransistor(ConteudoCentralRelatorioTransistorViewModel conteudo)
        {
            // Going through the bindable property runs the change callback, which builds the
            // content. A null argument equals the default, so no callback runs and Content stays
            // unset.
            Conteudo = conteudo;
        }

        public ConteudoCentralRelatorioTransistorViewModel Conteudo
        {
            get => (ConteudoCentralRelatorioTransistorViewModel)GetValue(ModeloApresentacaoProperty);
            set => SetValue(ModeloApresentacaoProperty, value);
        }

        /// <summary>
        /// Each change makes a new report view, so a new view model replaces the whole content.
        /// </summary>
        private static void OnModeloApresentacaoChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((ConteudoCentralRelatorioTransistor)bindable).Content = new ConteudoCentralRelatorio((ConteudoCentralRelatorioTransistorViewModel)newValue);
        }
    }
}
