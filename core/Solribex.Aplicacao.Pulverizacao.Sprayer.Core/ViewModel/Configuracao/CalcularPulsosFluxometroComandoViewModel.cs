using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.PopUp.Avisos;
using Solribex.Maquina.Controladores;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao
{
    /// <summary>
    /// A calibração do fluxômetro por coleta: no tempo da coleta o fluxômetro conta pulsos no ritmo da coleta do teste de
    /// calibração (<see cref="Coleta"/>, quando a tela vem do teste) ou, sem ela, à vazão atual do aparelho; o volume
    /// coletado por bico vezes a quantidade de bicos do produto (um, se não informada) é o volume que passou. O novo
    /// valor é pulsos do período / volume coletado. A tela mostra a vazão que o aplicativo calcula hoje (pulsos por minuto /
    /// pulsos por litro atuais), os pulsos por litro atuais e o novo valor. Confirmar sem volume abre
    /// AvisoVolumeColetadoNaoInformadoPopUp (confirmar sai sem novo valor); com volume, AvisoNovoValorDePulsosDoFluxometroPopUp,
    /// que grava o novo valor (e a tela sai) ou volta à tela.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class CalcularPulsosFluxometroComandoViewModel : ConfiguracaoViewModelBase
    {
        private static readonly CultureInfo Portugues = new CultureInfo("pt-BR");
        private readonly ControladorPulverizador controlador;
        private readonly ConfiguracaoDoComando comando;
        private readonly ConfiguracaoPulverizador configuracao;
        private readonly Factory<PresenterBase<AvisoVolumeColetadoNaoInformadoPopUpViewModel, Void, Void>> fabricaAvisoVolume;
        private readonly Factory<PresenterBase<AvisoNovoValorDePulsosDoFluxometroPopUpViewModel, int?, Void>> fabricaAvisoNovoValor;

        public CalcularPulsosFluxometroComandoViewModel(ControladorPulverizador controlador, ConfiguracaoDoComando comando, ConfiguracaoPulverizador configuracao,
            Factory<PresenterBase<AvisoVolumeColetadoNaoInformadoPopUpViewModel, Void, Void>> fabricaAvisoVolume,
            Factory<PresenterBase<AvisoNovoValorDePulsosDoFluxometroPopUpViewModel, int?, Void>> fabricaAvisoNovoValor)
        {
            this.controlador = controlador;
            this.comando = comando;
            this.configuracao = configuracao;
            this.fabricaAvisoVolume = fabricaAvisoVolume;
            this.fabricaAvisoNovoValor = fabricaAvisoNovoValor;
            // Recalculated on every controller step. Without Coleta, the rate and pulse counts
            // follow the device while the screen is open.
            controlador.AoAvancar += (s, e) => Calcular();
            Carregar();
        }

        /// <summary>Os tempos de coleta (s) que podem ser escolhidos.</summary>
        public IReadOnlyList<int> ListaDeTempoUtilizadoColeta { get; } = new[] { 15, 30, 60, 120 };

        /// <summary>Tempo da coleta (s).</summary>
        public object TempoUtilizadoColeta { get; set; }

        /// <summary>Volume coletado num bico (L).</summary>
        public double VolumeColetadoPorBico { get; set; }

        /// <summary>A vazão (L/min) que o aplicativo mostra com os pulsos por litro atuais.</summary>
        public string VazaoAtualMostradaNaTela { get; private set; }

        public string PulsosAtuaisDoFluxometro { get; private set; }

        /// <summary>Os pulsos que o teste de calibração contou na coleta e quanto ela durou; nulo, conta o aparelho à vazão atual.</summary>
        public (long Pulsos, TimeSpan Tempo)? Coleta { get; set; }

        /// <summary>Pulsos por litro calculados; nulo enquanto não há volume coletado.</summary>
        public int? NovoValorPulsosFluxometro { get; private set; }

        public void OnTempoUtilizadoColetaChanged() => Calcular();

        public void OnVolumeColetadoPorBicoChanged() => Calcular();

        protected override void Carregar()
        {
            // 60 s is the default, taken from the list. It is set before Calcular, which reads it.
            TempoUtilizadoColeta = 60;
            VolumeColetadoPorBico = 0;
            Calcular();
        }

        private void Calcular()
        {
            double pulsosPorLitro = comando.PulsosPorLitroDoFluxometro;
            // Pulses in one minute: a Coleta of 1000 pulses in 30 s gives 2000. A Coleta with zero
            // time is ignored, and the controller counts instead.
            double pulsosPorMinuto = PulsosNoPeriodo(TimeSpan.FromMinutes(1));
            // Rate shown now: 1200 pulses per minute at 400 pulses per liter gives "3,00" L/min.
            // With no pulses per liter configured, it shows "0,00".
            VazaoAtualMostradaNaTela = (pulsosPorLitro > 0 ? pulsosPorMinuto / pulsosPorLitro : 0).ToString("0.00", Portugues);
            PulsosAtuaisDoFluxometro = pulsosPorLitro.ToString("0.##", Portugues);
            // A nozzle count of zero counts as one. 0.5 L per nozzle on 24 nozzles is 12 L; with
            // no count configured it is 0.5 L.
            double volume = VolumeColetadoPorBico * Math.Max(1, configuracao.QuantidadeDeBicos);
            // The collection time comes from the list as a boxed value. Null counts as 0 s, which
            // gives no pulses.
            long pulsos = PulsosNoPeriodo(TimeSpan.FromSeconds(Convert.ToDouble(TempoUtilizadoColeta ?? 0)));
            // Rounded to whole pulses per liter: 4800 pulses over 12 L gives 400. Null when no
            // volume was entered, and Gravar uses that to choose the warning.
            NovoValorPulsosFluxometro = volume > 0 ? (int)Math.Round(pulsos / volume) : null;
        }

        /// <summary>Os pulsos que o fluxômetro conta no período: no ritmo da coleta do teste, se há, ou à vazão atual do aparelho.</summary>
        private long PulsosNoPeriodo(TimeSpan periodo) => Coleta is { Tempo.Ticks: > 0 } coleta
            ? (long)Math.Floor(coleta.Pulsos * periodo.TotalSeconds / coleta.Tempo.TotalSeconds)
            : controlador.PulsosNoPeriodo(periodo);

        protected override async Task<bool> Gravar()
        {
            // Recalculate first, so the decision uses the latest entries and device state.
            Calcular();
            if (NovoValorPulsosFluxometro == null)
            {
                var aviso = fabricaAvisoVolume.Create();
                await Context.NavigationController.PushAsync(aviso).ConfigureAwait(true);
                // With no volume, confirming the warning leaves the screen and no new value is
                // written.
                return aviso.ModeloApresentacao.Confirmado;
            }
            var novoValor = fabricaAvisoNovoValor.Create();
            // The new value goes to the popup, which writes it. The popup's confirmation decides
            // whether this screen closes.
            await Context.NavigationController.PushAsync(novoValor, NovoValorPulsosFluxometro).ConfigureAwait(true);
            return novoValor.ModeloApresentacao.Confirmado;
        }
    }
}
