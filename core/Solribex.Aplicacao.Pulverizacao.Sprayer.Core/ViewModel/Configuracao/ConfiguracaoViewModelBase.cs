using System.Threading;
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao
{
    /// <summary>
    /// O comum das telas de configuração: ao abrir mostra os valores gravados (<see cref="Carregar"/>);
    /// BtnConfirmar grava o que o usuário entrou (<see cref="Gravar"/>) e sai; BtnVoltar sai sem gravar.
    /// UILivre é falso enquanto um comando roda.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public abstract class ConfiguracaoViewModelBase : PresentationModelBase<Void, Void>
    {
        protected ConfiguracaoViewModelBase()
        {
            BtnVoltar = new SynchronizedCommand(TaskBtnVoltar, SynchronizationBehavior.Ignore, true);
            BtnConfirmar = new SynchronizedCommand(TaskBtnConfirmar, SynchronizationBehavior.Ignore, true);
        }

        public bool UILivre { get; protected set; } = true;

        public SynchronizedCommand BtnVoltar { get; }

        public SynchronizedCommand BtnConfirmar { get; }

        public Task TaskBtnVoltar() => Executar(() => Finish(Void.Value));

        public Task TaskBtnConfirmar() => Executar(async () =>
        {
            if (!await Gravar().ConfigureAwait(true)) return;
            await Finish(Void.Value).ConfigureAwait(true);
        });

        protected override Task OnRunAsync(Void input, CancellationToken cancellationToken)
        {
            UILivre = true;
            Carregar();
            return Task.CompletedTask;
        }

        /// <summary>Põe nas propriedades da tela os valores gravados.</summary>
        protected abstract void Carregar();

        /// <summary>Grava as propriedades da tela; falso quando não pode gravar (a tela fica).</summary>
        protected abstract Task<bool> Gravar();

        /// <summary>Abre a tela <paramref name="tela"/> sobre esta e espera que ela saia.</summary>
        protected Task Abrir<TModelo>(PresenterBase<TModelo, Void, Void> tela) =>
            Executar(() => Context.NavigationController.PushAsync(tela));

        /// <summary>Um comando de botão da tela.</summary>
        protected static SynchronizedCommand Comando(System.Func<Task> acao) => new SynchronizedCommand(acao, SynchronizationBehavior.Ignore, true);

        /// <summary>Abre a tela (ou o popup) <paramref name="tela"/> sobre esta, com o botão que a abriu Pressionado até ela sair.</summary>
        protected Task AbrirComEstado<TModelo>(PresenterBase<TModelo, Void, Void> tela, System.Action<Estados.EstadosDoBotao> estado) => Executar(async () =>
        {
            estado(Estados.EstadosDoBotao.Pressionado);
            try
            {
                await Context.NavigationController.PushAsync(tela).ConfigureAwait(true);
            }
            finally
            {
                estado(Estados.EstadosDoBotao.Normal);
            }
        });

        /// <summary>Roda <paramref name="acao"/> com UILivre falso.</summary>
        protected async Task Executar(System.Func<Task> acao)
        {
            UILivre = false;
            try
            {
                await acao().ConfigureAwait(true);
            }
            finally
            {
                UILivre = true;
            }
        }
    }
}
