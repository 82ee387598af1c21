using System;
using System.Threading.Tasks;
using Solribex.Aplicacao.Login.Aplicacao;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Aplicacao.Pulverizacao.Sprayer.EstilosDaAplicacao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Infrastructure.InversaoDependencia;
using Solribex.Aplicacao.Pulverizacao.Sprayer.View;
using Solribex.Presentation.View;
using Xamarin.Forms;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer
{
    /// <summary>
    /// O aplicativo que o host do Xamarin.Forms carrega: monta o contêiner, entra com o usuário e mostra o Root.
    /// Quando o Root termina (toque duplo em Sair), o aplicativo encerra.
    /// </summary>
    public class App : Application
    {
        public App(string nomeUsuario = "operador", bool simulacao = false)
        {
            Resources.MergedDictionaries.Add(new Cores());
            Resources.MergedDictionaries.Add(new EstilosImplicitos());
            Resources.MergedDictionaries.Add(new EstilosDeLayouts());
            Resources.MergedDictionaries.Add(new EstilosDeComponentes());

            Servicos = new SprayerContainerBuilder().Build();
            Sessao = new ServicoLogin().Entrar(nomeUsuario);
            Simulacao = simulacao;
        }

        public IServiceProvider Servicos { get; }

        public SessaoUsuario Sessao { get; }

        public bool Simulacao { get; }

        protected override void OnStart()
        {
            _ = ExecutarAsync();
        }

        private async Task ExecutarAsync()
        {
            var root = (Root)Servicos.GetService(typeof(Root));
            await ((NavigationController)Servicos.GetService(typeof(NavigationController))).StartAsync(root, (Sessao, Simulacao));
            Quit();
        }
    }
}
