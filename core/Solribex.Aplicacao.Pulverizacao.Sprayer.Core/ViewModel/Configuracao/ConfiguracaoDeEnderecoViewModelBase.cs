using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PropertyChanged;
using Solribex.Maquina.Controladores;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Configuracao
{
    /// <summary>
    /// O comum das telas de endereço (comando, sensor de pressão, atuador): o usuário escolhe o módulo e a saída nas
    /// listas; Confirmar grava-os no endereço daquele dispositivo.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public abstract class ConfiguracaoDeEnderecoViewModelBase : ConfiguracaoViewModelBase
    {
        /// <summary>Os módulos da eletrônica que podem ser escolhidos.</summary>
        public static readonly IReadOnlyList<int> Modulos = Enumerable.Range(1, 16).ToList();

        /// <summary>As saídas de um módulo.</summary>
        public static readonly IReadOnlyList<int> Saidas = Enumerable.Range(1, ControladorPulverizador.SaidasPorModulo).ToList();

        private readonly ComponenteEletronico endereco;

        protected ConfiguracaoDeEnderecoViewModelBase(ComponenteEletronico endereco)
        {
            this.endereco = endereco;
        }

        /// <summary>O módulo e a saída escolhidos na tela.</summary>
        protected abstract (object Modulo, object Saida) Escolhido { get; set; }

        protected override void Carregar() => Escolhido = (endereco.EnderecoModulo, endereco.EnderecoSaida);

        protected override Task<bool> Gravar()
        {
            (endereco.EnderecoModulo, endereco.EnderecoSaida) = ((int)Escolhido.Modulo, (int)Escolhido.Saida);
            return Task.FromResult(true);
        }
    }
}
