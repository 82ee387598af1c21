/*
 * Binds the address of the valve command in a ConfiguracaoDoComando to a module picker and an
 * output picker. The base class loads the stored pair into Escolhido and writes it back on
 * Confirmar; this class only maps that pair onto its own selection properties and exposes the
 * shared option lists.
 */
using System.Collections.Generic;
using PropertyChanged;
using Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao
{
    /// <summary>O endereço (módulo e saída) do comando de válvulas.</summary>
    [AddINotifyPropertyChangedInterface]
    public class ConfiguracaoDeEnderecoDoComandoViewModel : ConfiguracaoDeEnderecoViewModelBase
    {
        public ConfiguracaoDeEnderecoDoComandoViewModel(ConfiguracaoDoComando comando) : base(comando.EnderecoDoComando)
        {
            Carregar();
        }

        /// <summary>
        /// The base Gravar casts this to int, so the picker must leave a boxed int here before
        /// Confirmar runs.
        /// </summary>
        public object EnderecoDoModuloSelecionada { get; set; }

        /// <summary>
        /// Returns the base class's shared static list of modules 1 to 16, not a copy made for this
        /// screen.
        /// </summary>
        public IReadOnlyList<int> ListaEnderecoDoModulo => Modulos;

        public object EnderecoDoSaidaSelecionada { get; set; }

        public IReadOnlyList<int> ListaEnderecoDoSaida => Saidas;

        protected override (object Modulo, object Saida) Escolhido
        {
            get => (EnderecoDoModuloSelecionada, EnderecoDoSaidaSelecionada);
            set => (EnderecoDoModuloSelecionada, EnderecoDoSaidaSelecionada) = value;
        }
    }
}
