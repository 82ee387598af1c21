using System.Collections.Generic;
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao
{
    /// <summary>O GPS do veículo: tipo de antena, porta serial e baudrate, escolhidos em listas, e o endereço da antena.</summary>
    [AddINotifyPropertyChangedInterface]
    public class ConfiguracaoGpsSprayerViewModel : ConfiguracaoViewModelBase
    {
        private readonly ConfiguracaoPulverizador configuracao;

        public ConfiguracaoGpsSprayerViewModel(ConfiguracaoPulverizador configuracao)
        {
            this.configuracao = configuracao;
            Carregar();
        }

        /// <summary>Os tipos de antena.</summary>
        public IReadOnlyList<string> ListaTipoAntena { get; } = new[] { "GPS", "GPS RTK", "Simulador" };

        public string TipoAntenaSelecionado { get; set; }

        /// <summary>As portas seriais do tablet.</summary>
        public IReadOnlyList<string> PortasSeriaisDetectadas { get; } = new[] { "COM1", "COM2", "COM3", "COM4" };

        public string ParametroNomeDaPortaSerial { get; set; }

        public IReadOnlyList<int> ListaBaudratePadrao { get; } = new[] { 4800, 9600, 19200, 38400, 57600, 115200 };

        public int BaudrateSelecionado { get; set; }

        /// <summary>Os endereços (IDs) que a antena pode ter: os dos módulos da eletrônica.</summary>
        public IReadOnlyList<int> ListaEnderecoDaAntena => ConfiguracaoDeEnderecoViewModelBase.Modulos;

        /// <summary>O endereço (ID) da antena: a tela o mostra desabilitado.</summary>
        public object EnderecoDaAntenaSelecionado { get; set; }

        protected override void Carregar()
        {
            TipoAntenaSelecionado = configuracao.GpsTipoAntena;
            ParametroNomeDaPortaSerial = configuracao.GpsPortaSerial;
            BaudrateSelecionado = configuracao.GpsBaudrate;
            // The address is stored boxed in an object property, which is the type the selection
            // list binds to.
            EnderecoDaAntenaSelecionado = configuracao.GpsEnderecoDaAntena;
        }

        protected override Task<bool> Gravar()
        {
            // All four values are copied back exactly as selected, with no check against the
            // lists, and the screen always closes.
            configuracao.GpsTipoAntena = TipoAntenaSelecionado;
            configuracao.GpsPortaSerial = ParametroNomeDaPortaSerial;
            configuracao.GpsBaudrate = BaudrateSelecionado;
            // The selection must hold a boxed int. Any other type throws InvalidCastException, and
            // null throws NullReferenceException on unboxing.
            configuracao.GpsEnderecoDaAntena = (int)EnderecoDaAntenaSelecionado;
            return Task.FromResult(true);
        }
    }
}
