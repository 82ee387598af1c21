using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;
using Solribex.Presentation.View;
using Solribex.Presentation.View.UseCase;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao
{
    /// <summary>
    /// A configuração das seções: cada "Configurar" abre sua tela (largura das seções, distância entre o GPS e a
    /// aplicação, inércia do corte de seção, deslocamento da seção central, este só com a caixa marcada); o botão tocado
    /// fica Pressionado enquanto a tela está aberta. Confirmar grava a caixa "Deslocamento da seção central".
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class ConfigurarSecoesViewModel : ConfiguracaoViewModelBase
    {
        private readonly ConfiguracaoPulverizador configuracao;

        public ConfigurarSecoesViewModel(ConfiguracaoPulverizador configuracao,
            Factory<PresenterBase<LarguraDasSecoesViewModel, Void, Void>> fabricaLarguraDasSecoes,
            Factory<PresenterBase<DistanciaEntreGpsEaAplicacaoViewModel, Void, Void>> fabricaDistanciaEntreGpsEaAplicacao,
            Factory<PresenterBase<InerciaDoCorteDasSecoesViewModel, Void, Void>> fabricaInerciaDoCorteDasSecoes,
            Factory<PresenterBase<DistanciaEntreGpsEaSecaoCentralViewModel, Void, Void>> fabricaDistanciaEntreGpsEaSecaoCentral)
        {
            this.configuracao = configuracao;
            // Each tap creates a new screen, and this button's state follows that screen while it
            // is open.
            BtnLarguraDasSecoes = Comando(() => AbrirComEstado(fabricaLarguraDasSecoes.Create(), e => EstadoBtnLarguraDasSecoes = e));
            BtnDistanciaEntreOGpsEAAplicacao = Comando(() => AbrirComEstado(fabricaDistanciaEntreGpsEaAplicacao.Create(), e => EstadoBtnDistanciaEntreOGpsEAAplicacao = e));
            BtnInerciaDoCorteDeSecao = Comando(() => AbrirComEstado(fabricaInerciaDoCorteDasSecoes.Create(), e => EstadoBtnInerciaDoCorteDeSecao = e));
            // This command does not read the checkbox; the screen opens whenever the command runs.
            BtnDeslocamentoDaSecaoCentral = Comando(() => AbrirComEstado(fabricaDistanciaEntreGpsEaSecaoCentral.Create(), e => EstadoBtnDeslocamentoDaSecaoCentral = e));
            // Loaded after the commands exist, so the screen starts complete.
            Carregar();
        }

        /// <summary>A caixa "Deslocamento da seção central"; habilita o seu botão Configurar.</summary>
        public bool CheckBoxDeslocamentoSecaoCentral { get; set; }

        public EstadosDoBotao EstadoBtnLarguraDasSecoes { get; private set; } = EstadosDoBotao.Normal;
        public EstadosDoBotao EstadoBtnDistanciaEntreOGpsEAAplicacao { get; private set; } = EstadosDoBotao.Normal;
        public EstadosDoBotao EstadoBtnInerciaDoCorteDeSecao { get; private set; } = EstadosDoBotao.Normal;
        public EstadosDoBotao EstadoBtnDeslocamentoDaSecaoCentral { get; private set; } = EstadosDoBotao.Normal;

        /// <summary>O botão de informação não tem aviso: fica Normal e sem comando.</summary>
        public EstadosDoBotao EstadoBtnAviso => EstadosDoBotao.Normal;
        public SynchronizedCommand BtnAviso => null;

        public SynchronizedCommand BtnLarguraDasSecoes { get; }
        public SynchronizedCommand BtnDistanciaEntreOGpsEAAplicacao { get; }
        public SynchronizedCommand BtnInerciaDoCorteDeSecao { get; }
        public SynchronizedCommand BtnDeslocamentoDaSecaoCentral { get; }

        /// <summary>
        /// Only the checkbox is loaded and saved by this screen. The values edited in the
        /// sub-screens are neither read nor written here.
        /// </summary>
        protected override void Carregar() => CheckBoxDeslocamentoSecaoCentral = configuracao.DeslocamentoSecaoCentral;

        protected override Task<bool> Gravar()
        {
            // Written only on Confirmar: ticking the box without confirming leaves the
            // configuration as it was.
            configuracao.DeslocamentoSecaoCentral = CheckBoxDeslocamentoSecaoCentral;
            return Task.FromResult(true);
        }
    }
}
