using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral;
using Solribex.Drawing.Application.Screens.SinglePrecision;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral
{
    /// <summary>A navegação (segunda versão): o conteúdo de <see cref="ConteudoCentralNavegacao"/> com o seu modelo de apresentação.</summary>
    public class ConteudoCentralNavegacao2 : ContentView
    {
        /// <summary>
        /// Wraps a ConteudoCentralNavegacao around the given view model. A new
        /// SinglePrecisionScreenFactory is created for each instance.
        /// </summary>
        public ConteudoCentralNavegacao2(ConteudoCentralNavegacao2ViewModel conteudoCentralNavegacao2ViewModel)
        {
            Content = new ConteudoCentralNavegacao(conteudoCentralNavegacao2ViewModel, new SinglePrecisionScreenFactory());
        }
    }
}
