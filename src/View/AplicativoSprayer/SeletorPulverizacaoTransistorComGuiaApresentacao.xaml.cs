/*
 * Code-behind for a Xamarin.Forms view bound to a SeletorPulverizacaoTransistorVeiculoGuia view
 * model. The constructor hands the model and a SynchronizationContext to the generic base class,
 * then loads the compiled XAML. Changes to view-model properties arrive through an overridden
 * handler.
 */
using System.ComponentModel;
using System.Threading;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.AplicativoSprayer;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.AplicativoSprayer
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SeletorPulverizacaoTransistorComGuiaApresentacao : SeletorConfiguracaoApresentacaoSprayer<SeletorPulverizacaoTransistorVeiculoGuia>
    {
        public SeletorPulverizacaoTransistorComGuiaApresentacao(SeletorPulverizacaoTransistorVeiculoGuia modeloApresentacao, SynchronizationContext synchronizationContext)
            : base(modeloApresentacao, synchronizationContext)
        {
            // C# runs the base constructor first, so the model and context have already been
            // passed on before the XAML controls are created.
            this.InitializeComponent();
        }
        
        protected override void ModeloApresentacaoOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ConteudoAtual")
            {

            }
        }
    }
}
