/*
 * Shows the sections node menu with two buttons, one for section-cut inertia and one for the
 * electronics address. Each is built by CriarComando with its own state setter, so only the
 * pressed button reads Pressionado, while the base class's UILivre flag ignores a second press.
 * The action pushes a freshly created screen and then finishes this popup.
 */
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Informacao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp
{
    /// <summary>O menu do nodo "Seções" na configuração: inércia no corte de seção e endereço da eletrônica.</summary>
    [AddINotifyPropertyChangedInterface]
    public class ControleDeSecaoPopUpViewModel : ModeloApresentacaoPopUp<Void>
    {
        public ControleDeSecaoPopUpViewModel(Factory<PresenterBase<InerciaDoCorteDasSecoesViewModel, Void, Void>> fabricaInerciaDoCorteDasSecoes,
                                             Factory<PresenterBase<EnderecoDaEletronicaViewModel, Void, Void>> fabricaEnderecoDaEletronica)
        {
            BtnInerciaDoCorteDeSecao = CriarComando(estado => EstadoInerciaNoCorteDeSecao = estado, () => AbrirAsync(fabricaInerciaDoCorteDasSecoes));
            BtnEndereco = CriarComando(estado => EstadoEndereco = estado, () => AbrirAsync(fabricaEnderecoDaEletronica));
        }

        /// <summary>
        /// One state property per button, both starting at Normal.
        /// </summary>
        public EstadosDoBotao EstadoInerciaNoCorteDeSecao { get; private set; } = EstadosDoBotao.Normal;

        public EstadosDoBotao EstadoEndereco { get; private set; } = EstadosDoBotao.Normal;

        public SynchronizedCommand BtnInerciaDoCorteDeSecao { get; }
        public SynchronizedCommand BtnEndereco { get; }
    }
}
