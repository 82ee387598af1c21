using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;
using Solribex.Maquina.Controladores;
using Solribex.Maquina.Controladores.ModeloApresentacao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View.ConteudosCentral.ConteudoPonteHVeiculoNenhum;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoIsoBus
{
    /// <summary>O conteúdo central de configuração do IsoBus: os botões de módulo com as leituras do controlador e os menus que abrem as telas.</summary>
    public class ConteudoCentralConfiguracaoIsoBusViewModel : ConteudoCentralConfiguracaoViewModelBase
    {
        public ConteudoCentralConfiguracaoIsoBusViewModel(ConteudoCentralConfiguracaoPonteHVeiculoNenhum comandos, ControladorPulverizador controlador,
            ModeloAplicacaoControladorVeiculoGuia guia, ConfiguracaoPulverizador configuracao)
            : base(comandos, controlador, guia, configuracao)
        {
        }
    }
}
