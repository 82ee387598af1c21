/*
 * Binds the actuator address taken from a ConfiguracaoDoComando to a module picker and an output
 * picker. The base class keeps the address object and does the loading and writing through
 * Escolhido, which this class maps onto its two selected-item properties.
 */
using System.Collections.Generic;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao
{
    /// <summary>O endereço (módulo e saída) do atuador da seção.</summary>
    [AddINotifyPropertyChangedInterface]
    public class ConfiguracaoDeEnderecoAtuadorViewModel : ConfiguracaoDeEnderecoViewModelBase
    {
        public ConfiguracaoDeEnderecoAtuadorViewModel(ConfiguracaoDoComando comando) : base(comando.EnderecoDoAtuador)
        {
            Carregar();
        }

        /// <summary>
        /// Kept as object so a picker's selected item can bind directly; the base Gravar casts it
        /// to int when Confirmar runs.
        /// </summary>
        public object EnderecosDoModulo { get; set; }

        public IReadOnlyList<int> ListaDeEnderecosDoModulo => Modulos;

        public object EnderecoDoSaida { get; set; }

        public IReadOnlyList<int> ListaDeEnderecoDoSaida => Saidas;

        /// <summary>
        /// Carregar sets this tuple and both pickers update together; Gravar reads it back in the
        /// same order: module, then output.
        /// </summary>
        protected override (object Modulo, object Saida) Escolhido
        {
            get => (EnderecosDoModulo, EnderecoDoSaida);
            set => (EnderecosDoModulo, EnderecoDoSaida) = value;
        }
    }
}
