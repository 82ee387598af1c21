/*
 * Lets the user edit the GPS-to-application distance in a ConfiguracaoPulverizador and the
 * direction flag ParaFrente. The two direction buttons only set ParaFrente, and the two button
 * states are computed from it, so exactly one button shows Pressionado. Gravar writes the distance
 * and the flag back and returns true, so Confirmar closes the screen.
 */
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao
{
    /// <summary>A distância entre o GPS e a aplicação, e se fica para frente ou para trás do GPS (o botão escolhido fica Pressionado).</summary>
    [AddINotifyPropertyChangedInterface]
    public class DistanciaEntreGpsEaAplicacaoViewModel : ConfiguracaoViewModelBase
    {
        private readonly ConfiguracaoPulverizador configuracao;

        public DistanciaEntreGpsEaAplicacaoViewModel(ConfiguracaoPulverizador configuracao)
        {
            this.configuracao = configuracao;
            // The buttons change only the screen copy; the configuration keeps the old direction
            // until Confirmar.
            BtnDistanciaGpsAplicacaoParaFrente = new SynchronizedCommand(() => ParaFrente = true, SynchronizationBehavior.Ignore, true);
            BtnDistanciaGpsAplicacaoParaTras = new SynchronizedCommand(() => ParaFrente = false, SynchronizationBehavior.Ignore, true);
            Carregar();
        }

        /// <summary>Distância (m).</summary>
        public double Distancia { get; set; }

        public bool ParaFrente { get; set; }

        /// <summary>
        /// The two states are always opposites: ParaFrente true gives Pressionado here and Normal
        /// for Tras; false gives the reverse.
        /// </summary>
        public EstadosDoBotao EstadoBtnDistanciaGpsAplicacaoParaFrente => ParaFrente ? EstadosDoBotao.Pressionado : EstadosDoBotao.Normal;

        public EstadosDoBotao EstadoBtnDistanciaGpsAplicacaoParaTras => ParaFrente ? EstadosDoBotao.Normal : EstadosDoBotao.Pressionado;

        public SynchronizedCommand BtnDistanciaGpsAplicacaoParaFrente { get; }

        public SynchronizedCommand BtnDistanciaGpsAplicacaoParaTras { get; }

        protected override void Carregar()
        {
            Distancia = configuracao.DistanciaGpsAplicacao;
            ParaFrente = configuracao.AplicacaoParaFrente;
        }

        /// <summary>
        /// The distance is written unsigned as entered; the direction is kept only in
        /// AplicacaoParaFrente, not in the sign of the number.
        /// </summary>
        protected override Task<bool> Gravar()
        {
            configuracao.DistanciaGpsAplicacao = Distancia;
            configuracao.AplicacaoParaFrente = ParaFrente;
            return Task.FromResult(true);
        }
    }
}
