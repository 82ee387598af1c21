using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp
{
    /// <summary>O corte das seções no endereço da eletrônica: a inércia no corte de seção (o endereçamento automático não tem comando).</summary>
    [AddINotifyPropertyChangedInterface]
    public class EnderecoDaEletronicaCorteDasSecoesPopUpViewModel : ModeloApresentacaoPopUp<Void>
    {
        public EnderecoDaEletronicaCorteDasSecoesPopUpViewModel(Factory<PresenterBase<InerciaDoCorteDasSecoesViewModel, Void, Void>> fabricaInerciaDoCorteDasSecoes)
        {
            InerciaDoCorteDasSecoes = CriarComando(_ => { }, () => AbrirAsync(fabricaInerciaDoCorteDasSecoes));
        }

        public SynchronizedCommand InerciaDoCorteDasSecoes { get; }
    }
}
