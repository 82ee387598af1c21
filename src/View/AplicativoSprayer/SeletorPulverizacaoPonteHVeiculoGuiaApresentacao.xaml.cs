/*
 * Xamarin.Forms view that passes its presentation model and synchronization context to the generic
 * base, then builds its layout from compiled XAML; it overrides the base handler for the model's
 * property changes.
 */
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.AplicativoSprayer;
using PropertyChanged;
using System.ComponentModel;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.AplicativoSprayer
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [AddINotifyPropertyChangedInterface]
    public partial class SeletorPulverizacaoPonteHVeiculoGuiaApresentacao : SeletorConfiguracaoApresentacaoSprayer<SeletorPulverizacaoPonteHVeiculoGuia>
    {
        /// <summary>
        /// Both arguments go unchanged to the base constructor, which runs before
        /// InitializeComponent.
        /// </summary>
        public SeletorPulverizacaoPonteHVeiculoGuiaApresentacao(SeletorPulverizacaoPonteHVeiculoGuia modeloApresentacao, SynchronizationContext synchronizationContext) : base(modeloApresentacao, synchronizationContext)
        {
            // Named XAML elements exist only after this call.
            InitializeComponent();
        }

        protected override void ModeloApresentacaoOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(SeletorPulverizacaoPonteHVeiculoGuia.ConteudoAtual))
            {
            }
        }
    }
}
