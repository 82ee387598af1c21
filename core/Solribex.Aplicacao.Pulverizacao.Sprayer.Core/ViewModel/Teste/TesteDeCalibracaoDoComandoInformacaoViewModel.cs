/*
 * Shows values read from the sprayer configuration and the command configuration as text, and
 * offers buttons that open the screens that edit them and the calibration test itself. The
 * constructor keeps both configuration objects, builds every button through ComandoAbrir and fills
 * the texts at once. OnRunAsync and AoRetornar fill the texts again, so they show whatever the two
 * objects hold at each of those moments. Four of the five buttons also pass an EstadosDoBotao
 * through a callback into a property the view can read; the test button passes none.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Login.Aplicacao.Login;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Teste
{
    /// <summary>
    /// As informações antes do teste de calibração do comando: velocidade de simulação, dose teórica, largura total da
    /// barra, pulsos atuais do fluxômetro e quantidade de bicos, como estão gravados; um botão ao lado de cada uma abre a
    /// tela que a edita, e "Confirmar informações" abre o teste. Roda com a sessão do usuário.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class TesteDeCalibracaoDoComandoInformacaoViewModel : ModeloApresentacaoComVoltar<SessaoUsuario>
    {
        /// <summary>
        /// Only read here, never written; it is read again on every AoRetornar.
        /// </summary>
        private readonly ConfiguracaoPulverizador configuracao;
        /// <summary>
        /// Gives only the flowmeter pulses, kept apart from the sprayer configuration that gives
        /// the other four values.
        /// </summary>
        private readonly ConfiguracaoDoComando comando;

        public TesteDeCalibracaoDoComandoInformacaoViewModel(ConfiguracaoPulverizador configuracao, ConfiguracaoDoComando comando,
            Factory<PresenterBase<TesteDeCalibracaoDoComandoViewModel, Void, Void>> fabricaTesteDeCalibracao,
            Factory<PresenterBase<PulsosFluxometroDoComandoViewModel, Void, Void>> fabricaPulsosDoFluxometro,
            Factory<PresenterBase<LarguraDasSecoesViewModel, Void, Void>> fabricaLarguraDasSecoes,
            Factory<PresenterBase<DoseTeoricaViewModel, SessaoUsuario, Void>> fabricaDoseTeorica,
            Factory<PresenterBase<ConfigurarVelocidadeSimulacaoStartViewModel, Void, Void>> fabricaVelocidadeDeSimulacao)
        {
            this.configuracao = configuracao;
            this.comando = comando;
            BtnTesteDeCalibracao = ComandoAbrir(fabricaTesteDeCalibracao);
            BtnPulsosDoFluxometro = ComandoAbrir(fabricaPulsosDoFluxometro, e => EstadoBtnPulsosDoFluxometro = e);
            BtnLarguraDasSecoes = ComandoAbrir(fabricaLarguraDasSecoes, e => EstadoBtnLarguraDasSecoes = e);
            // The dose screen takes the session as its input, so it is pushed with this screen's
            // own Input instead of through the factory-only form that the other buttons use.
            BtnDoseTeorica = ComandoAbrir(navegacao => navegacao.PushAsync(fabricaDoseTeorica.Create(), Input), e => EstadoBtnDoseTeorica = e);
            BtnVelocidadeDeSimulacao = ComandoAbrir(fabricaVelocidadeDeSimulacao, e => EstadoBtnVelocidadeDeSimulacao = e);
            // Fills the five texts before the first run, so none of them is null if the view reads
            // them before OnRunAsync.
            AoRetornar();
        }

        /// <summary>
        /// Each text is set only by AoRetornar, and the PropertyChanged weaving turns each set into
        /// a change notification.
        /// </summary>
        public string VelocidadeDeSimulacao { get; private set; }
        public string DoseTeorica { get; private set; }
        public string LarguraTotalDaBarra { get; private set; }
        public string PulsosAtuaisDoFluxometro { get; private set; }
        public string QuantidadeDeBicos { get; private set; }

        /// <summary>
        /// Stays Normal until the ComandoAbrir callback given in the constructor sets it.
        /// </summary>
        public EstadosDoBotao EstadoBtnPulsosDoFluxometro { get; private set; } = EstadosDoBotao.Normal;
        public EstadosDoBotao EstadoBtnLarguraDasSecoes { get; private set; } = EstadosDoBotao.Normal;
        public EstadosDoBotao EstadoBtnDoseTeorica { get; private set; } = EstadosDoBotao.Normal;
        public EstadosDoBotao EstadoBtnVelocidadeDeSimulacao { get; private set; } = EstadosDoBotao.Normal;

        public SynchronizedCommand BtnTesteDeCalibracao { get; }
        public SynchronizedCommand BtnPulsosDoFluxometro { get; }
        public SynchronizedCommand BtnLarguraDasSecoes { get; }
        public SynchronizedCommand BtnDoseTeorica { get; }
        public SynchronizedCommand BtnVelocidadeDeSimulacao { get; }

        protected override Task OnRunAsync(SessaoUsuario input, CancellationToken cancellationToken)
        {
            // Reads the configuration again, since it can change between construction and run.
            AoRetornar();
            return Task.CompletedTask;
        }

        /// <summary>Mostra os valores gravados (ao abrir e ao voltar de uma tela que os edita).</summary>
        protected override void AoRetornar()
        {
            VelocidadeDeSimulacao = FormatoBrasileiro.Numero(configuracao.VelocidadeSimulacao, 2);
            DoseTeorica = FormatoBrasileiro.Numero(configuracao.DoseTeorica, 2);
            // The total width is the sum of the section widths: sections of 3, 3 and 2.5 give 8.5,
            // and an empty list gives 0.
            LarguraTotalDaBarra = FormatoBrasileiro.Numero(configuracao.LargurasDasSecoes.Sum(), 2);
            PulsosAtuaisDoFluxometro = FormatoBrasileiro.Numero(comando.PulsosPorLitroDoFluxometro, 0);
            QuantidadeDeBicos = FormatoBrasileiro.Numero(configuracao.QuantidadeDeBicos, 0);
        }
    }
}
