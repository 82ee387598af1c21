using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoPonteH;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoTransistor;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoPonteH
{
    /// <summary>
    /// O conteúdo central de configuração da Ponte H: os módulos e menus do Transistor, que usam o mesmo conjunto de comandos
    /// (o de ConteudoCentralConfiguracaoPonteHVeiculoNenhum): Sistema, GPS, Comando, Seções e o botão Tanque abrem as mesmas telas.
    /// </summary>
    public class ConteudoCentralConfiguracaoPonteH : ConteudoCentralConfiguracaoTransistor
    {
        /// <summary>
        /// All behaviour comes from the Transistor base. Only the Ponte H view model type differs.
        /// </summary>
        public ConteudoCentralConfiguracaoPonteH(ConteudoCentralConfiguracaoPonteHViewModel conteudoCentralConfiguracaoViewModel)
            : base(conteudoCentralConfiguracaoViewModel)
        {
        }
    }
}
