using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.AplicativoSprayer;
using Solribex.Maquina.Controladores;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel
{
    /// <summary>
    /// A escolha do controlador ("Escolha um controlador para iniciar"): cada ComandoConfiguracao abre a página Seletor do
    /// controlador que nomeia, com uma sessão aberta no controlador; BtnVoltar volta.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class ModeloApresentacaoPrincipal : ModeloApresentacaoComVoltar<Void>
    {
        private readonly ControladorPulverizador controlador;

        /// <summary>
        /// One factory per controller choice, each bound to its own command below. The factory's
        /// input type is SessaoDoDispositivo, so every Seletor page starts with a session.
        /// </summary>
        public ModeloApresentacaoPrincipal(ControladorPulverizador controlador,
                                           Factory<PresenterBase<SeletorPulverizacaoPonteHVeiculoNenhum, SessaoDoDispositivo, Void>> fabricaPonteH,
                                           Factory<PresenterBase<SeletorPulverizacaoIsoBus, SessaoDoDispositivo, Void>> fabricaIsoBus,
                                           Factory<PresenterBase<SeletorPulverizacaoTransistor, SessaoDoDispositivo, Void>> fabricaTransistor,
                                           Factory<PresenterBase<SeletorPulverizacaoPonteHVeiculoGuia, SessaoDoDispositivo, Void>> fabricaPonteHComGuia,
                                           Factory<PresenterBase<SeletorPulverizacaoIsoBusVeiculoGuia, SessaoDoDispositivo, Void>> fabricaIsoBusComGuia,
                                           Factory<PresenterBase<SeletorPulverizacaoTransistorVeiculoGuia, SessaoDoDispositivo, Void>> fabricaTransistorComGuia)
        {
            this.controlador = controlador;
            // Abrir only builds the commands. Context and controlador.AbrirSessao() are used when
            // a command runs, so each tap opens a new session, and nothing is needed from Context
            // while constructing.
            ComandoConfiguracaoPonteH = Abrir(fabricaPonteH);
            ComandoConfiguracaoIsoBus = Abrir(fabricaIsoBus);
            ComandoConfiguracaoTransistor = Abrir(fabricaTransistor);
            ComandoConfiguracaoPonteHComGuia = Abrir(fabricaPonteHComGuia);
            ComandoConfiguracaoIsoBusComGuia = Abrir(fabricaIsoBusComGuia);
            ComandoConfiguracaoTransistorComGuia = Abrir(fabricaTransistorComGuia);
        }

        /// <summary>Ponte H (sem veículo).</summary>
        public SynchronizedCommand ComandoConfiguracaoPonteH { get; }

        /// <summary>IsoBus.</summary>
        public SynchronizedCommand ComandoConfiguracaoIsoBus { get; }

        /// <summary>Transistor.</summary>
        public SynchronizedCommand ComandoConfiguracaoTransistor { get; }

        /// <summary>Ponte H com o guia do veículo.</summary>
        public SynchronizedCommand ComandoConfiguracaoPonteHComGuia { get; }

        /// <summary>IsoBus com o guia do veículo.</summary>
        public SynchronizedCommand ComandoConfiguracaoIsoBusComGuia { get; }

        /// <summary>Transistor (válvula de 3 fios) com o guia do veículo.</summary>
        public SynchronizedCommand ComandoConfiguracaoTransistorComGuia { get; }

        /// <summary>Abre a página, sobre esta, com uma sessão aberta agora no controlador; termina quando ela sai.</summary>
        private SynchronizedCommand Abrir<TConfig>(Factory<PresenterBase<TConfig, SessaoDoDispositivo, Void>> fabrica) =>
            Comando(() => Context.NavigationController.PushAsync(fabrica.Create(), controlador.AbrirSessao()));
    }
}
