// Stand-in for the sprayer controller (Solribex.Maquina): what it reports about itself. Its identity (serial number,
// software version) and its electronics (the components wired to it, with their addresses, which the app's address
// screens set) it holds from when it is made; the GPS receiver's clock, satellites in view and HDOP follow the time it has been working.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Solribex.Maquina.Controladores
{
    /// <summary>Um componente eletrônico ligado ao controlador e os endereços da sua ligação com o plugue da máquina (avisa quando mudam).</summary>
    public class ComponenteEletronico : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public ComponenteEletronico(string tipo, string componente, int enderecoModulo, int enderecoSaida)
        {
            Tipo = tipo;
            Componente = componente;
            EnderecoModulo = enderecoModulo;
            EnderecoSaida = enderecoSaida;
        }

        public string Tipo { get; }
        public string Componente { get; }
        public int EnderecoModulo { get; set; }
        public int EnderecoSaida { get; set; }
        /// <summary>O cabo e o pino do plugue onde o componente está ligado: os do seu módulo e saída.</summary>
        public string MapaCabo => $"C{EnderecoModulo}-{EnderecoSaida}";
    }

    public partial class ControladorPulverizador
    {
        public const string TipoComando = "Comando";
        public const string TipoSensor = "Sensor";
        public const string TipoSecao = "Seção";
        public const string TipoAtuador = "Atuador";
        /// <summary>Quantas saídas cada módulo da eletrônica tem.</summary>
        public const int SaidasPorModulo = 8;
        private const int SatelitesVisiveis = 15;
        private readonly DateTime ligadoEm = DateTime.UtcNow;

        /// <summary>Número de série do controlador.</summary>
        public string NumeroDeSerie { get; } = "7232738557952";

        /// <summary>Versão do software do controlador.</summary>
        public string VersaoDoSoftware { get; } = "15.2.1";

        /// <summary>
        /// A eletrônica ligada ao controlador: comando e sensor de pressão no módulo 1; o corte e o atuador de cada seção da
        /// barra, uma saída cada, nos módulos seguintes.
        /// </summary>
        public IReadOnlyList<ComponenteEletronico> Eletronica { get; } = CriarEletronica();

        /// <summary>Altitude da antena do GPS (m): a do terreno onde o veículo está, que aqui é plano (como a latitude e a longitude iniciais, um valor posto no aparelho).</summary>
        public double Altitude { get; } = 935;

        /// <summary>Data e hora (UTC) do relógio do GPS.</summary>
        public DateTime DataHora => ligadoEm + TempoDeFuncionamento;

        /// <summary>Satélites que o receptor já captou: um a cada dois segundos ligado, até os que estão à vista.</summary>
        public int Satelites => (int)Math.Min(SatelitesVisiveis, Math.Floor(TempoDeFuncionamento.TotalSeconds / 2));

        /// <summary>Se o GPS tem posição (fix): com quatro satélites ou mais.</summary>
        public bool GpsComFix => Satelites >= 4;

        /// <summary>Diluição horizontal da precisão: cai com mais satélites; 99,99 sem fix.</summary>
        public double Hdop => GpsComFix ? Math.Round(10.0 / Satelites, 2) : 99.99;

        private static IReadOnlyList<ComponenteEletronico> CriarEletronica()
        {
            var eletronica = new List<ComponenteEletronico>
            {
                new ComponenteEletronico(TipoComando, "Válvula reguladora", 1, 1),
                new ComponenteEletronico(TipoComando, "Fluxômetro", 1, 2),
                new ComponenteEletronico(TipoSensor, "Sensor de pressão", 1, 3)
            };
            int modulosPorTipo = (QuantidadeDeSecoes + SaidasPorModulo - 1) / SaidasPorModulo;
            foreach (var (tipo, nome, primeiroModulo) in new[] { (TipoSecao, "Corte", 2), (TipoAtuador, "Atuador", 2 + modulosPorTipo) })
                for (int i = 0; i < QuantidadeDeSecoes; i++)
                    eletronica.Add(new ComponenteEletronico(tipo, $"{nome} da seção {i + 1}", primeiroModulo + i / SaidasPorModulo, 1 + i % SaidasPorModulo));
            return eletronica;
        }
    }
}
