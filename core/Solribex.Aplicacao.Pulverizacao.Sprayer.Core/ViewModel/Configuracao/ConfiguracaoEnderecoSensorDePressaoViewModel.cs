/*
 * Binds the pressure sensor address of a ConfiguracaoDoComando to a module picker and an output
 * picker. The base class loads the stored module and output into Escolhido and, on Confirmar,
 * casts both back to int and writes them to the address.
 */
using System.Collections.Generic;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao
{
    /// <summary>O endereço (módulo e saída) do sensor de pressão.</summary>
    [AddINotifyPropertyChangedInterface]
    public class ConfiguracaoEnderecoSensorDePressaoViewModel : ConfiguracaoDeEnderecoViewModelBase
    {
        public ConfiguracaoEnderecoSensorDePressaoViewModel(ConfiguracaoDoComando comando) : base(comando.EnderecoDoSensorDePressao)
        {
            Carregar();
        }

        /// <summary>
        /// Must hold a boxed int when Confirmar runs, because the base Gravar casts it with (int).
        /// </summary>
        public object EnderecoModuloSelecionado { get; set; }

        public IReadOnlyList<int> ListaDeEnderecosModulo => Modulos;

        public object EnderecoSaidaSelecionado { get; set; }

        public IReadOnlyList<int> ListaDeEnderecosSaida => Saidas;

        /// <summary>
        /// The tuple order is module then output, and it must match the base Carregar and Gravar.
        /// </summary>
        protected override (object Modulo, object Saida) Escolhido
        {
            get => (EnderecoModuloSelecionado, EnderecoSaidaSelecionado);
            set => (EnderecoModuloSelecionado, EnderecoSaidaSelecionado) = value;
        }
    }
}
