using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoIsoBus;
using Solribex.Maquina.Controladores;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral
{
    /// <summary>O conteúdo central de navegação (segunda versão): o mesmo mapa, tanque, índices e atuadores da navegação
    /// que ConteudoCentralNavegacao mostra.</summary>
    [AddINotifyPropertyChangedInterface]
    public class ConteudoCentralNavegacao2ViewModel : ConteudoCentralNavegacaoIsoBusViewModel
    {
        public ConteudoCentralNavegacao2ViewModel(Tanque tanque, ControladorPulverizador controlador)
            : base(tanque, controlador)
        {
        }
    }
}
