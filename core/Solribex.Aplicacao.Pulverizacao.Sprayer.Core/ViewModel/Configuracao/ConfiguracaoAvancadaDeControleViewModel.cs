/*
 * Lets the user edit six control tuning values held by a ConfiguracaoDoComando, using an
 * edit-on-a-copy cycle. Carregar copies the values into bindable properties, and the screen edits
 * only those copies. Gravar writes all six back and returns true, so the base Confirmar path then
 * finishes the screen. Voltar skips Gravar, so the comando keeps its old values. Each run of the
 * screen calls Carregar again, which discards any edits that were not confirmed.
 */
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao
{
    /// <summary>Os parâmetros do controle da dose do comando: constantes proporcional, integrativa invertida e derivativa, máximo incremento, faixa sem atuação e RPM mínimo.</summary>
    [AddINotifyPropertyChangedInterface]
    public class ConfiguracaoAvancadaDeControleViewModel : ConfiguracaoViewModelBase
    {
        /// <summary>
        /// Gravar writes straight into this shared instance; no new object is produced or returned.
        /// </summary>
        private readonly ConfiguracaoDoComando comando;

        public ConfiguracaoAvancadaDeControleViewModel(ConfiguracaoDoComando comando)
        {
            this.comando = comando;
            // Fills the properties before the screen runs so bindings start with the stored
            // values; the base OnRunAsync reloads them on every run.
            Carregar();
        }

        public double ConstanteProporcional { get; set; }

        public double ConstanteIntegrativoInvertido { get; set; }

        public double ConstanteDerivativo { get; set; }

        public double MaximoIncremento { get; set; }

        public double ParaNaoAtuarNoControle { get; set; }

        public double RpmMinimo { get; set; }

        protected override void Carregar()
        {
            ConstanteProporcional = comando.ConstanteProporcional;
            ConstanteIntegrativoInvertido = comando.ConstanteIntegrativoInvertido;
            ConstanteDerivativo = comando.ConstanteDerivativo;
            MaximoIncremento = comando.MaximoIncremento;
            ParaNaoAtuarNoControle = comando.ParaNaoAtuarNoControle;
            RpmMinimo = comando.RpmMinimo;
        }

        /// <summary>
        /// The values are not checked, so zero or negative entries are stored as typed.
        /// </summary>
        protected override Task<bool> Gravar()
        {
            comando.ConstanteProporcional = ConstanteProporcional;
            comando.ConstanteIntegrativoInvertido = ConstanteIntegrativoInvertido;
            comando.ConstanteDerivativo = ConstanteDerivativo;
            comando.MaximoIncremento = MaximoIncremento;
            comando.ParaNaoAtuarNoControle = ParaNaoAtuarNoControle;
            comando.RpmMinimo = RpmMinimo;
            // Always true, so Confirmar always closes this screen after the write.
            return Task.FromResult(true);
        }
    }
}
