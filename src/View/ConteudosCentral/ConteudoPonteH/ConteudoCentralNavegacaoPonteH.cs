using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoPonteH;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoTransistor;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoPonteH
{
    /// <summary>A navegação da Ponte H com guia: o mapa com guia de <see cref="ConteudoCentralNavegacaoTransistor"/> com o seu modelo de apresentação.</summary>
    public class ConteudoCentralNavegacaoPonteH : ContentView
    {
        public ConteudoCentralNavegacaoPonteH(ConteudoCentralNavegacaoPonteHGuiaViewModel modeloApresentacao)
        {
            // The view wraps the Transistor navigation view as its content instead of inheriting
            // from it, passing the guia view model straight through.
            Content = new ConteudoCentralNavegacaoTransistor(modeloApresentacao);
        }
    }
}
