using System;
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp
{
    /// <summary>
    /// O que todo popup de menu tem: UILivre (falso enquanto um comando roda), o estado de cada botão (Pressionado
    /// enquanto o seu comando roda) e o fechar (voltar ou toque fora do popup), que encerra o popup e volta à tela de baixo.
    /// Um item que abre outra tela ou outro popup abre-o e encerra este menu.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public abstract class ModeloApresentacaoPopUp<TEntrada> : PresentationModelBase<TEntrada, Void>
    {
        /// <summary>Falso enquanto um comando do popup roda.</summary>
        public bool UILivre { get; private set; } = true;

        /// <summary>Um comando de botão: enquanto roda, o botão fica Pressionado e os outros, bloqueados.</summary>
        protected SynchronizedCommand CriarComando(Action<EstadosDoBotao> definirEstado, Func<Task> acao)
        {
            return new SynchronizedCommand(() => ExecutarAsync(definirEstado, acao), SynchronizationBehavior.Ignore, true);
        }

        /// <summary>
        /// Abre a tela (ou o popup) que <paramref name="abrir"/> mostra pela navegação deste popup e encerra este menu;
        /// termina quando a tela aberta termina.
        /// </summary>
        protected async Task AbrirAsync(Func<NavigationController, Task> abrir)
        {
            NavigationController navegacao = Context?.NavigationController
                ?? throw new InvalidOperationException($"{GetType().Name} não está rodando: não há navegação para abrir a tela.");
            Task aberta = abrir(navegacao);
            await Finish(Void.Value).ConfigureAwait(true);
            await aberta.ConfigureAwait(true);
        }

        /// <summary>Abre a tela ou o popup (um submenu) que <paramref name="fabrica"/> faz, no lugar deste menu.</summary>
        protected Task AbrirAsync<TModelo>(Factory<PresenterBase<TModelo, Void, Void>> fabrica)
        {
            return AbrirAsync(navegacao => navegacao.PushAsync(fabrica.Create()));
        }

        private async Task ExecutarAsync(Action<EstadosDoBotao> definirEstado, Func<Task> acao)
        {
            if (!UILivre)
            {
                return;
            }

            UILivre = false;
            definirEstado(EstadosDoBotao.Pressionado);
            try
            {
                await acao().ConfigureAwait(true);
            }
            finally
            {
                definirEstado(EstadosDoBotao.Normal);
                UILivre = true;
            }
        }
    }
}
