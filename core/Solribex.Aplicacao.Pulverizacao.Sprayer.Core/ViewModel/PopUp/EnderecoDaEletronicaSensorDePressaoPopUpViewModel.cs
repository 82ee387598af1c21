using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp
{
    /// <summary>O sensor de pressão no endereço da eletrônica: zerar (depois do aviso), configurar e endereço do sensor.</summary>
    [AddINotifyPropertyChangedInterface]
    public class EnderecoDaEletronicaSensorDePressaoPopUpViewModel : ModeloApresentacaoPopUp<Void>
    {
        public EnderecoDaEletronicaSensorDePressaoPopUpViewModel()
        {
            // TODO(junção): abrir AvisoZerarSensorPressaoPopUp.
            AvisoZerarSensorPressaoPopUp = CriarComando(_ => { }, () => Task.CompletedTask);
            // TODO(junção): abrir ConfiguracaoSensorPressao.
            ConfiguracaoSensorPressao = CriarComando(_ => { }, () => Task.CompletedTask);
            // TODO(junção): abrir ConfiguracaoEnderecoSensorDePressao.
            ConfiguracaoEnderecoSensorDePressao = CriarComando(_ => { }, () => Task.CompletedTask);
        }

        public SynchronizedCommand AvisoZerarSensorPressaoPopUp { get; }
        public SynchronizedCommand ConfiguracaoSensorPressao { get; }
        public SynchronizedCommand ConfiguracaoEnderecoSensorDePressao { get; }
    }
}
