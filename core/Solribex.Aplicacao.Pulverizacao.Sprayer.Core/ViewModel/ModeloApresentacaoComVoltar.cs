using System;
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel
{
    /// <summary>
    /// O comum das telas que só se deixam pelo Voltar (informação, teste, acionamento, endereços): BtnVoltar sai da tela;
    /// UILivre é falso enquanto um comando da tela roda.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public abstract class ModeloApresentacaoComVoltar<TEntrada> : PresentationModelBase<TEntrada, Void>
    {
        protected ModeloApresentacaoComVoltar()
        {
            BtnVoltar = new SynchronizedCommand(TaskBtnVoltar, SynchronizationBehavior.Ignore, true);
        }

        public bool UILivre { get; private set; } = true;

        public SynchronizedCommand BtnVoltar { get; }

        public Task TaskBtnVoltar() => Executar(async () =>
        {
            await AoVoltar().ConfigureAwait(true);
            await Finish(Void.Value).ConfigureAwait(true);
        });

        /// <summary>O que a tela faz antes de sair (nada, senão).</summary>
        protected virtual Task AoVoltar() => Task.CompletedTask;

        /// <summary>Um comando da tela: roda <paramref name="acao"/> com UILivre falso; ignorado se outro roda.</summary>
        protected SynchronizedCommand Comando(Func<Task> acao) => new SynchronizedCommand(() => Executar(acao), SynchronizationBehavior.Ignore, true);

        /// <summary>
        /// Um comando que abre a tela (ou o popup) que <paramref name="fabrica"/> faz, sobre esta; o botão (<paramref name="estado"/>)
        /// fica Pressionado enquanto ela está aberta e, quando ela sai, esta tela se atualiza (<see cref="AoRetornar"/>).
        /// </summary>
        protected SynchronizedCommand ComandoAbrir<TModelo>(Factory<PresenterBase<TModelo, Void, Void>> fabrica, Action<EstadosDoBotao> estado = null) =>
            ComandoAbrir(navegacao => navegacao.PushAsync(fabrica.Create()), estado);

        /// <summary>Como o de cima, para a tela que <paramref name="abrir"/> mostra pela navegação desta (com a sua entrada).</summary>
        protected SynchronizedCommand ComandoAbrir(Func<NavigationController, Task> abrir, Action<EstadosDoBotao> estado = null) => Comando(async () =>
        {
            estado?.Invoke(EstadosDoBotao.Pressionado);
            try
            {
                await abrir(Context.NavigationController).ConfigureAwait(true);
            }
            finally
            {
                estado?.Invoke(EstadosDoBotao.Normal);
                AoRetornar();
            }
        });

        /// <summary>Quando a tela aberta por <see cref="ComandoAbrir"/> sai (nada, senão).</summary>
        protected virtual void AoRetornar()
        {
        }

        /// <summary>Roda <paramref name="acao"/> com UILivre falso; nada, se outro comando roda.</summary>
        protected async Task Executar(Func<Task> acao)
        {
            if (!UILivre) return;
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
