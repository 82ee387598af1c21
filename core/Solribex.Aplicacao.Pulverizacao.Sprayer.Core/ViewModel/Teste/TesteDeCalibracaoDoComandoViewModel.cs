using System;
using System.Threading;
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp.Avisos;
using Solribex.Maquina.Controladores;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Teste
{
    /// <summary>
    /// O teste de calibração do comando. Parado, "Ligar pulverização" abre o aviso; confirmado, o comando liga e o
    /// veículo anda na velocidade de simulação, e o teste aguarda a vazão estabilizar (três leituras seguidas iguais;
    /// sem isso em dez leituras, a dose não estabilizou e o comando desliga). Estável, a coleta do produto fica liberada
    /// e os pulsos do fluxômetro passam a ser contados; "Desligar pulverização" encerra a coleta e o teste fica pronto
    /// para calcular os pulsos: "Calcular pulsos" abre CalcularPulsosFluxometroComando com os pulsos e o tempo coletados.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class TesteDeCalibracaoDoComandoViewModel : ModeloApresentacaoComVoltar<Void>
    {
        private const int LeiturasEstaveis = 3;
        private const int LeiturasParaEstabilizar = 10;
        private readonly ControladorPulverizador controlador;
        private readonly ConfiguracaoPulverizador configuracao;
        private int leituras;
        private int estaveis;
        private double ultimaVazao;
        private long pulsosNoInicioDaColeta;
        private TimeSpan inicioDaColeta;
        private double velocidadeAntesDoTeste;

        public TesteDeCalibracaoDoComandoViewModel(ControladorPulverizador controlador, ConfiguracaoPulverizador configuracao,
            Factory<PresenterBase<AvisoTesteDeCalibracaoComandoPopUpViewModel, Void, bool?>> fabricaAviso,
            Factory<PresenterBase<CalcularPulsosFluxometroComandoViewModel, Void, Void>> fabricaCalcularPulsos)
        {
            this.controlador = controlador;
            this.configuracao = configuracao;
            BtnAvisoLigarPulverizacao = Comando(() => LigarOuDesligar(fabricaAviso));
            BtnCalcularPulsos = ComandoAbrir(navegacao =>
            {
                var calcular = fabricaCalcularPulsos.Create();
                calcular.ModeloApresentacao.Coleta = (PulsosColetados, TempoDeColeta);
                return navegacao.PushAsync(calcular);
            });
            controlador.AoAvancar += (s, e) => Ler();
        }

        public EstadosDoTesteDeCalibracao Estado { get; private set; } = EstadosDoTesteDeCalibracao.ParadoTempoDoTeste;

        /// <summary>Vazão que o controlador lê (L/min).</summary>
        public double Vazao { get; private set; }

        /// <summary>Dose real (L/ha) que o controlador informa: a vazão espalhada na largura das seções abertas à velocidade do veículo.</summary>
        public double DoseReal { get; private set; }

        /// <summary>Dose teórica (L/ha) gravada na configuração.</summary>
        public double DoseTeorica { get; private set; }

        /// <summary>Pulsos que o fluxômetro contou durante a coleta.</summary>
        public long PulsosColetados { get; private set; }

        /// <summary>Quanto durou a coleta.</summary>
        public TimeSpan TempoDeColeta { get; private set; }

        public bool BtnCalcularPulsosHabilitado => Estado == EstadosDoTesteDeCalibracao.CalculandoPulsos;

        public SynchronizedCommand BtnAvisoLigarPulverizacao { get; }

        public SynchronizedCommand BtnCalcularPulsos { get; }

        private bool Pulverizando => Estado == EstadosDoTesteDeCalibracao.EstabilizandoFluxometro || Estado == EstadosDoTesteDeCalibracao.ColetandoPulsos;

        protected override Task OnRunAsync(Void input, CancellationToken cancellationToken)
        {
            Estado = EstadosDoTesteDeCalibracao.ParadoTempoDoTeste;
            DoseTeorica = configuracao.DoseTeorica;
            Ler();
            return Task.CompletedTask;
        }

        protected override Task AoVoltar()
        {
            if (Pulverizando) Desligar(EstadosDoTesteDeCalibracao.ParadoTempoDoTeste);
            return Task.CompletedTask;
        }

        private async Task LigarOuDesligar(Factory<PresenterBase<AvisoTesteDeCalibracaoComandoPopUpViewModel, Void, bool?>> fabricaAviso)
        {
            if (Pulverizando)
            {
                if (Estado == EstadosDoTesteDeCalibracao.ColetandoPulsos)
                {
                    PulsosColetados = controlador.PulsosContados - pulsosNoInicioDaColeta;
                    TempoDeColeta = controlador.TempoDeFuncionamento - inicioDaColeta;
                }
                Desligar(Estado == EstadosDoTesteDeCalibracao.ColetandoPulsos ? EstadosDoTesteDeCalibracao.CalculandoPulsos : EstadosDoTesteDeCalibracao.ParadoTempoDoTeste);
                return;
            }

            bool? voltou = await Context.NavigationController.PushAsync(fabricaAviso.Create()).ConfigureAwait(true);
            if (voltou != false) return;
            leituras = estaveis = 0;
            velocidadeAntesDoTeste = controlador.Velocidade;
            controlador.Velocidade = configuracao.VelocidadeSimulacao;
            controlador.Modo = ModoDoComando.Ligado;
            Estado = EstadosDoTesteDeCalibracao.EstabilizandoFluxometro;
            Ler();
        }

        private void Desligar(EstadosDoTesteDeCalibracao estado)
        {
            controlador.Modo = ModoDoComando.Desligado;
            controlador.Velocidade = velocidadeAntesDoTeste;
            Estado = estado;
            Ler();
        }

        /// <summary>Uma leitura do controlador: mostra vazão e dose real e, estabilizando, conta as leituras iguais.</summary>
        private void Ler()
        {
            Vazao = controlador.Vazao;
            DoseReal = controlador.DoseReal;
            if (Estado != EstadosDoTesteDeCalibracao.EstabilizandoFluxometro) return;

            if (leituras++ > 0) estaveis = Vazao > 0 && Math.Abs(Vazao - ultimaVazao) <= Vazao / 100 ? estaveis + 1 : 0;
            ultimaVazao = Vazao;
            if (estaveis >= LeiturasEstaveis)
            {
                pulsosNoInicioDaColeta = controlador.PulsosContados;
                inicioDaColeta = controlador.TempoDeFuncionamento;
                Estado = EstadosDoTesteDeCalibracao.ColetandoPulsos;
            }
            else if (leituras >= LeiturasParaEstabilizar)
            {
                Desligar(EstadosDoTesteDeCalibracao.Falha);
            }
        }
    }
}
