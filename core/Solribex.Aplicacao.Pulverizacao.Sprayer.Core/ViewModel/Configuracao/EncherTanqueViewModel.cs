using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Estados;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;
using Solribex.Presentation.View;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao
{
    /// <summary>
    /// Encher o tanque: o usuário digita a quantidade presente no tanque, ou toca em Completar (o tanque cheio, a capacidade);
    /// a barra mostra quanto da capacidade é. Confirmar grava a quantidade no tanque.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class EncherTanqueViewModel : ConfiguracaoViewModelBase
    {
        private readonly Tanque tanque;

        public EncherTanqueViewModel(Tanque tanque)
        {
            this.tanque = tanque;
            BtnCompletarTanque = new SynchronizedCommand(TaskBtnCompletarTanque, SynchronizationBehavior.Ignore, true);
            Carregar();
        }

        /// <summary>A quantidade presente no tanque (litros) que a tela mostra e o usuário edita.</summary>
        public double CapacidadePresenteNoTanque { get; set; }

        /// <summary>Quanto da capacidade a quantidade é, de 0 a 100.</summary>
        public double BarraDeProgressoValorAtual =>
            tanque.Capacidade > 0 ? System.Math.Max(0, System.Math.Min(100, 100 * CapacidadePresenteNoTanque / tanque.Capacidade)) : 0;

        public EstadosDoBotao EstadoBtnCompletarTanque { get; private set; } = EstadosDoBotao.Normal;

        /// <summary>Falso enquanto Completar roda.</summary>
        public bool IsTaskEncherTanqueNaoProcessando { get; private set; } = true;

        public SynchronizedCommand BtnCompletarTanque { get; }

        private Task TaskBtnCompletarTanque() => Executar(() =>
        {
            IsTaskEncherTanqueNaoProcessando = false;
            EstadoBtnCompletarTanque = EstadosDoBotao.Pressionado;
            CapacidadePresenteNoTanque = tanque.Capacidade;
            EstadoBtnCompletarTanque = EstadosDoBotao.Normal;
            IsTaskEncherTanqueNaoProcessando = true;
            return Task.CompletedTask;
        });

        protected override void Carregar()
        {
            CapacidadePresenteNoTanque = tanque.Quantidade;
            OnPropertyChanged(nameof(BarraDeProgressoValorAtual));
        }

        protected override Task<bool> Gravar()
        {
            tanque.Quantidade = CapacidadePresenteNoTanque;
            return Task.FromResult(true);
        }
    }
}
