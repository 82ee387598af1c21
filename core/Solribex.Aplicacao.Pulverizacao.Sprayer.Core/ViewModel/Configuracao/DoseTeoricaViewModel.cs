using System.Threading.Tasks;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao
{
    /// <summary>
    /// A dose teórica: roda com a sessão do usuário; a tela importa o mapa (shapefile) e o mostra. BtnVoltar sai.
    /// </summary>
    public class DoseTeoricaViewModel : PresentationModelBase<SessaoUsuario, Void>
    {
        public DoseTeoricaViewModel()
        {
            BtnVoltar = new SynchronizedCommand(TaskBtnVoltar, SynchronizationBehavior.Ignore, true);
        }

        public SynchronizedCommand BtnVoltar { get; }

        public Task TaskBtnVoltar() => Finish(Void.Value);
    }
}
