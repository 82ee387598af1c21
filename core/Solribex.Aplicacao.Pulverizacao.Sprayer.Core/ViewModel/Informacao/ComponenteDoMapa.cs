using System.ComponentModel;
using Solribex.Maquina.Controladores;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.ViewModel.Informacao
{
    /// <summary>Um componente no esquema do endereço da eletrônica: verde enquanto trabalha, cinza parado; o rótulo segue o seu endereço.</summary>
    public class ComponenteDoMapa : INotifyPropertyChanged
    {
        public const string CorTrabalhando = "#789720";
        public const string CorParado = "#323232";

        public ComponenteDoMapa(ComponenteEletronico componente)
        {
            Componente = componente;
            componente.PropertyChanged += (s, e) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(FuncaoMnemonico)));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ComponenteEletronico Componente { get; }

        /// <summary>A função do componente abreviada (S1: a saída 1 do seu módulo).</summary>
        public string FuncaoMnemonico => "S" + Componente.EnderecoSaida;

        public bool Trabalhando { get; set; }

        public string Cor => Trabalhando ? CorTrabalhando : CorParado;

        /// <summary>A cor da vazão pela válvula do atuador: verde com produto passando, transparente sem.</summary>
        public string FlowRate => Trabalhando ? CorTrabalhando : "Transparent";
    }
}
