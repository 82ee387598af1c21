using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp
{
    /// <summary>O menu do nodo "GPS" na configuração: informação do GPS.</summary>
    [AddINotifyPropertyChangedInterface]
    public class GpsPopUpViewModel : ModeloApresentacaoPopUp<Void>
    {
        public GpsPopUpViewModel()
        {
            // TODO(issue 7): abrir InformacaoDoGps.
            BtnInformacaoDoGps = CriarComando(estado => EstadoInformacao = estado, () => Task.CompletedTask);
        }

        public EstadosDoBotao EstadoInformacao { get; private set; } = EstadosDoBotao.Normal;

        public SynchronizedCommand BtnInformacaoDoGps { get; }
    }
}
