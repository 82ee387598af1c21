using System;
using System.Threading;
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Maquina.Controladores;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Acionamento
{
    /// <summary>
    /// Acionamento manual do comando: o usuário põe o comando em automático, ligado ou desligado, escolhe a dose 1 ou 2
    /// e sobe ou desce a dose; o controlador segue (modo, abertura da válvula, vazão), e a tela o acompanha a cada leitura.
    /// O botão do que está valendo fica Pressionado.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class AcionamentoManualDoComandoViewModel : ModeloApresentacaoComVoltar<Void>
    {
        private readonly ControladorPulverizador controlador;

        public AcionamentoManualDoComandoViewModel(ControladorPulverizador controlador)
        {
            this.controlador = controlador;
            BtnAutomatico = Acionar(() => controlador.Modo = ModoDoComando.Automatico);
            BtnLigado = Acionar(() => controlador.Modo = ModoDoComando.Ligado);
            BtnDesligado = Acionar(() => controlador.Modo = ModoDoComando.Desligado);
            BtnDose1 = Acionar(() => controlador.SelecionarDose(1));
            BtnDose2 = Acionar(() => controlador.SelecionarDose(2));
            BtnMais = Acionar(controlador.SubirDose);
            BtnMenos = Acionar(controlador.DescerDose);
            controlador.AoAvancar += (s, e) => Atualizar();
            Atualizar();
        }

        public EstadosDoBotao EstadoAutomatico { get; private set; }
        public EstadosDoBotao EstadoLigado { get; private set; }
        public EstadosDoBotao EstadoDesligado { get; private set; }
        public EstadosDoBotao EstadoDose1 { get; private set; }
        public EstadosDoBotao EstadoDose2 { get; private set; }

        /// <summary>Abertura da válvula do comando, como o controlador a informa.</summary>
        public string AberturaValvula { get; private set; }

        /// <summary>Vazão do comando, como o controlador a informa.</summary>
        public string Vazao { get; private set; }

        public SynchronizedCommand BtnAutomatico { get; }
        public SynchronizedCommand BtnLigado { get; }
        public SynchronizedCommand BtnDesligado { get; }
        public SynchronizedCommand BtnDose1 { get; }
        public SynchronizedCommand BtnDose2 { get; }
        public SynchronizedCommand BtnMais { get; }
        public SynchronizedCommand BtnMenos { get; }

        protected override Task OnRunAsync(Void input, CancellationToken cancellationToken)
        {
            Atualizar();
            return Task.CompletedTask;
        }

        private SynchronizedCommand Acionar(Action acao) => Comando(() =>
        {
            acao();
            Atualizar();
            return Task.CompletedTask;
        });

        private void Atualizar()
        {
            EstadoAutomatico = Estado(controlador.Modo == ModoDoComando.Automatico);
            EstadoLigado = Estado(controlador.Modo == ModoDoComando.Ligado);
            EstadoDesligado = Estado(controlador.Modo == ModoDoComando.Desligado);
            EstadoDose1 = Estado(controlador.DoseSelecionada == 1);
            EstadoDose2 = Estado(controlador.DoseSelecionada == 2);
            AberturaValvula = $"{FormatoBrasileiro.Numero(controlador.AberturaValvula, 0)} %";
            Vazao = $"{FormatoBrasileiro.Numero(controlador.Vazao, 2)} L/min";
        }

        private static EstadosDoBotao Estado(bool valendo) => valendo ? EstadosDoBotao.Pressionado : EstadosDoBotao.Normal;
    }
}
