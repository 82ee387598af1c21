using System;
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Atuadores;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel
{
    /// <summary>
    /// A tela principal: a barra esquerda troca a tela central (Configuração, Operação, Navegação) e o toque duplo em
    /// Sair encerra o aplicativo. Roda com a sessão do usuário e se é uma simulação.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class RootViewModel : PresentationModelBase<(SessaoUsuario SessaoUsuario, bool Simulacao), Void>
    {
        public RootViewModel()
        {
            ClickBtnConfNodo = new SynchronizedCommand(() => Exibir(EnumTelaRoot.Configuracao), SynchronizationBehavior.Ignore, true);
            ClickBtnOperacao = new SynchronizedCommand(() => Exibir(EnumTelaRoot.Operacao), SynchronizationBehavior.Ignore, true);
            ClickBtnGPS = new SynchronizedCommand(() => Exibir(EnumTelaRoot.Navegacao), SynchronizationBehavior.Ignore, true);
            FechaAplicativo = new SynchronizedCommand(() => Finish(Void.Value), SynchronizationBehavior.Ignore, true);
            BtnOperacaoAtuadores = new SynchronizedCommand(TaskBtnOperacaoAtuadores, SynchronizationBehavior.Ignore, true);
        }

        /// <summary>As vinculações da tela passam por ModeloApresentacao.</summary>
        public RootViewModel ModeloApresentacao => this;

        public string Titulo { get; private set; } = "Operação";

        public EnumTelaRoot Estado { get; private set; } = EnumTelaRoot.Operacao;

        public EnumTelaRoot CaminhoCompleto { get; private set; } = EnumTelaRoot.Operacao;

        /// <summary>Falso enquanto um comando da tela roda.</summary>
        public bool UILivre { get; private set; } = true;

        /// <summary>O texto do editor da tela de operação.</summary>
        public string Caminho { get; set; } = string.Empty;

        public bool EntryFocus { get; set; }

        /// <summary>O atuador que a tela de navegação mostra.</summary>
        public Atuador Atuador { get; } = new Atuador(1, EstadosDoBotao.Normal);

        public SessaoUsuario SessaoUsuario => Input.SessaoUsuario;

        public bool Simulacao => Input.Simulacao;

        // Os popups que a tela posiciona junto ao elemento tocado (os presenters de View.PopUp).
        public object SistemaPopUp { get; set; }
        public object GpsPopUp { get; set; }
        public object ComandoPopUp { get; set; }
        public object ComandoAvancadoPopUp { get; set; }
        public object ConfiguracaoTanquePopUp { get; set; }
        public object OperacaoTanquePopUp { get; set; }
        public object RoverPopUp { get; set; }
        public object RtkPopUp { get; set; }
        public object PilotoPopUp { get; set; }
        public object ControleDeSecaoPopUp { get; set; }

        public SynchronizedCommand ClickBtnConfNodo { get; }
        public SynchronizedCommand ClickBtnOperacao { get; }
        public SynchronizedCommand ClickBtnGPS { get; }
        public SynchronizedCommand FechaAplicativo { get; }
        public SynchronizedCommand BtnOperacaoAtuadores { get; }

        private void Exibir(EnumTelaRoot tela)
        {
            UILivre = false;
            Estado = CaminhoCompleto = tela;
            Titulo = tela == EnumTelaRoot.Configuracao ? "Configuração" : tela == EnumTelaRoot.Navegacao ? "Navegação" : "Operação";
            UILivre = true;
        }

        private Task TaskBtnOperacaoAtuadores(object obj)
        {
            (obj as Atuador)?.Alternar();
            return Task.CompletedTask;
        }
    }
}
