/*
 * Offers the section actuator entries of the electronics address, actuator section-cut inertia and
 * actuator address. Each pushes a newly created screen and finishes this popup.
 */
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
        public EnderecoDaEletronicaAtuadorDaSecaoPopUpViewModel(Factory<PresenterBase<InerciaDoCorteDeSecaoAtuadorViewModel, Void, Void>> fabricaInerciaDoCorteDeSecaoAtuador,
            Factory<PresenterBase<ConfiguracaoDeEnderecoAtuadorViewModel, Void, Void>> fabricaEndereco)
        {
            // The state callback does nothing because this popup has no Estado* properties, so the
            // buttons show no Pressionado state; UILivre still drops presses while one runs.
            InerciaDoCorteDeSecaoAtuador = CriarComando(_ => { }, () => AbrirAsync(fabricaInerciaDoCorteDeSecaoAtuador));
            ConfiguracaoDeEnderecoAtuador = CriarComando(_ => { }, () => AbrirAsync(fabricaEndereco));
        }

        public SynchronizedCommand InerciaDoCorteDeSecaoAtuador { get; }
        public SynchronizedCommand ConfiguracaoDeEnderecoAtuador { get; }
    }
}
