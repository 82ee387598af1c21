/*
 * Compiled XAML view for a SeletorPulverizacaoPonteHVeiculoNenhum model. The base class receives
 * the model and the synchronization context, and the override below sorts the model's property
 * notifications by name.
 */
using System.ComponentModel;
using System.Threading;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.AplicativoSprayer;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.AplicativoSprayer
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [AddINotifyPropertyChangedInterface]
    public partial class SeletorPulverizacaoPonteHVeiculoNenhumApresentacao : SeletorConfiguracaoApresentacaoSprayer<SeletorPulverizacaoPonteHVeiculoNenhum>
    {
        public SeletorPulverizacaoPonteHVeiculoNenhumApresentacao(SeletorPulverizacaoPonteHVeiculoNenhum modeloApresentacao, SynchronizationContext synchronizationContext) : base(modeloApresentacao, synchronizationContext)
        {
            // Builds the compiled XAML tree; it runs after the base constructor has received the
            // model and context.
            InitializeComponent();
        }

        protected override void ModeloApresentacaoOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The name match is exact and case-sensitive, so any property other than ConteudoAtual
            // falls through.
            if (e.PropertyName == "ConteudoAtual")
            {
            }
        }
    }
}
