using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoTransistor;
using Solribex.Maquina.Controladores.ModeloApresentacao;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.ConteudoCentral.ConteudoPonteH
{
    /// <summary>O conteúdo central de navegação da Ponte H com guia: o mesmo mapa com guia (vista, realinhamento, bússola,
    /// bandeiras) da navegação do Transistor, que não depende de como a válvula é acionada.</summary>
    [AddINotifyPropertyChangedInterface]
    public class ConteudoCentralNavegacaoPonteHGuiaViewModel : ConteudoCentralNavegacaoTransistorViewModel
    {
        public ConteudoCentralNavegacaoPonteHGuiaViewModel(ModeloAplicacaoControladorVeiculoGuia modeloAplicacaoControladorVeiculoGuia)
            : base(modeloAplicacaoControladorVeiculoGuia)
        {
        }
    }
}
