/*
 * Builds the compiled-XAML selector view for the sprayer transistor model. It hands the model and
 * a synchronization context to the shared base view, then reacts to the model's property-change
 * events, none of which alter this view.
 */
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.AplicativoSprayer;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PropertyChanged;
using System.ComponentModel;
using System.Threading;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.AplicativoSprayer
{
    [AddINotifyPropertyChangedInterface]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SeletorPulverizacaoTransistorApresentacao 
        : SeletorConfiguracaoApresentacaoSprayer<SeletorPulverizacaoTransistor>
    {
        public SeletorPulverizacaoTransistorApresentacao(SeletorPulverizacaoTransistor modeloApresentacao, SynchronizationContext synchronizationContext) : base(modeloApresentacao, synchronizationContext)
        {
            // Loads the compiled XAML controls, so it has to run before any control is used.
            InitializeComponent();
        }

        /// <summary>
        /// Receives each property name raised by the model. A ConteudoAtual change reaches the
        /// empty case, and no other name matches, so the view stays as it is.
        /// </summary>
        protected override void ModeloApresentacaoOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(ModeloApresentacao.ConteudoAtual):
                    break;
            }
        }
    }
}
