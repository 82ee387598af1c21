/*
 * Lets the user edit the GPS-to-center-section distance in a ConfiguracaoPulverizador and whether
 * the section is ahead of or behind the GPS. The forward and back buttons only set ParaFrente, and
 * the two button states are derived from that flag. Gravar writes the distance and the flag back
 * and returns true, so Confirmar closes the screen and Voltar leaves the configuration unchanged.
 */
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao
{
    /// <summary>A distância entre o GPS e a seção central, e se fica para frente ou para trás do GPS (o botão escolhido fica Pressionado).</summary>
    [AddINotifyPropertyChangedInterface]
    public class DistanciaEntreGpsEaSecaoCentralViewModel : ConfiguracaoViewModelBase
    {
        private readonly ConfiguracaoPulverizador configuracao;

        public DistanciaEntreGpsEaSecaoCentralViewModel(ConfiguracaoPulverizador configuracao)
        {
            this.configuracao = configuracao;
            // Pressing the button that is already selected sets the same value again, so the
            // selection does not change.
            BtnDistanciaGpsSecaoCentralParaFrente = new SynchronizedCommand(() => ParaFrente = true, SynchronizationBehavior.Ignore, true);
            BtnDistanciaGpsSecaoCentralParaTras = new SynchronizedCommand(() => ParaFrente = false, SynchronizationBehavior.Ignore, true);
            Carregar();
        }

        /// <summary>Distância (m).</summary>
        public double Distancia { get; set; }

        public bool ParaFrente { get; set; }

        /// <summary>
        /// Derived from ParaFrente: when it is false this gives Normal and the Tras button shows
        /// Pressionado, so one button is always shown as selected.
        /// </summary>
        public EstadosDoBotao EstadoBtnDistanciaGpsSecaoCentralParaFrente => ParaFrente ? EstadosDoBotao.Pressionado : EstadosDoBotao.Normal;

        public EstadosDoBotao EstadoBtnDistanciaGpsSecaoCentralParaTras => ParaFrente ? EstadosDoBotao.Normal : EstadosDoBotao.Pressionado;

        public SynchronizedCommand BtnDistanciaGpsSecaoCentralParaFrente { get; }

        public SynchronizedCommand BtnDistanciaGpsSecaoCentralParaTras { get; }

        /// <summary>
        /// The flag comes from SecaoCentralParaFrente, so the stored direction decides which button
        /// shows Pressionado when the screen opens.
        /// </summary>
        protected override void Carregar()
        {
            Distancia = configuracao.DistanciaGpsSecaoCentral;
            ParaFrente = configuracao.SecaoCentralParaFrente;
        }

        /// <summary>
        /// Both values are written together; the sign of the distance is not used to encode the
        /// direction.
        /// </summary>
        protected override Task<bool> Gravar()
        {
            configuracao.DistanciaGpsSecaoCentral = Distancia;
            configuracao.SecaoCentralParaFrente = ParaFrente;
            return Task.FromResult(true);
        }
    }
}
