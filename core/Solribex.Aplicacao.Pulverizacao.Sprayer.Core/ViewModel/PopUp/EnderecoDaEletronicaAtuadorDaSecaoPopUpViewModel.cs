using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp
{
    /// <summary>O atuador da seção no endereço da eletrônica: a inércia no corte de seção do atuador e o endereço do atuador.</summary>
    [AddINotifyPropertyChangedInterface]
    public class EnderecoDaEletronicaAtuadorDaSecaoPopUpViewModel : ModeloApresentacaoPopUp<Void>
    {
        public EnderecoDaEletronicaAtuadorDaSecaoPopUpViewModel(Factory<PresenterBase<InerciaDoCorteDeSecaoAtuadorViewModel, Void, Void>> fabricaInerciaDoCorteDeSecaoAtuador)
        {
            InerciaDoCorteDeSecaoAtuador = CriarComando(_ => { }, () => AbrirAsync(fabricaInerciaDoCorteDeSecaoAtuador));
            // TODO(junção): abrir ConfiguracaoDeEnderecoAtuador.
            ConfiguracaoDeEnderecoAtuador = CriarComando(_ => { }, () => Task.CompletedTask);
        }

        public SynchronizedCommand InerciaDoCorteDeSecaoAtuador { get; }
        public SynchronizedCommand ConfiguracaoDeEnderecoAtuador { get; }
    }
}
