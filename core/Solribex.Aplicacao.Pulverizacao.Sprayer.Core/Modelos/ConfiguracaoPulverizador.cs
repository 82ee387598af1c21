using System.Linq;
using PropertyChanged;

namespace Solribex.Aplicacao.Pulverizacao.Sprayer.Core.Modelos
{
    /// <summary>
    /// As configurações do pulverizador que as telas de configuração editam: um só no aplicativo (singleton).
    /// Os valores iniciais são os que as telas mostravam.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class ConfiguracaoPulverizador
    {
        /// <summary>A barra começa como o controlador a tem: as suas seções, com as larguras com que ele aplica.</summary>
        public ConfiguracaoPulverizador(Solribex.Maquina.Controladores.ControladorPulverizador controlador)
        {
            // ToList copies the controller's widths into a separate list. Editing this list leaves
            // the controller's widths as they were, and widths the controller changes later are
            // not seen here. The controller must already have its sections when this singleton is
            // built, because they are read only this once.
            LargurasDasSecoes = controlador.LargurasDasSecoes.ToList();
            // The section count starts as the number of widths (three widths give 3) but is stored
            // apart. Changing one afterwards does not update the other, and nothing in this class
            // keeps them in step.
            QuantidadeDeSecoes = LargurasDasSecoes.Count;
        }

        /// <summary>Velocidade de simulação no início (km/h).</summary>
        public double VelocidadeSimulacao { get; set; } = 5;

        /// <summary>Distância entre o GPS e a aplicação (m).</summary>
        public double DistanciaGpsAplicacao { get; set; } = 4.5;

        /// <summary>Se a aplicação fica à frente do GPS (senão, atrás).</summary>
        public bool AplicacaoParaFrente { get; set; }

        /// <summary>Distância entre o GPS e a seção central (m).</summary>
        public double DistanciaGpsSecaoCentral { get; set; } = 4.5;

        /// <summary>Se a seção central fica à frente do GPS (senão, atrás).</summary>
        public bool SecaoCentralParaFrente { get; set; }

        /// <summary>Inércia do corte das seções: tempo de abertura da seção (s).</summary>
        public double InerciaAberturaDasSecoes { get; set; }

        /// <summary>Inércia do corte das seções: tempo de fechamento da seção (s).</summary>
        public double InerciaFechamentoDasSecoes { get; set; }

        /// <summary>Inércia do corte de seção por atuador: tempo de abertura (s).</summary>
        public double InerciaAberturaDoAtuador { get; set; } = 1.5;

        /// <summary>Inércia do corte de seção por atuador: tempo de fechamento (s).</summary>
        public double InerciaFechamentoDoAtuador { get; set; } = 0.8;

        /// <summary>Guia de navegação: distância entre o GPS e o engate do trator.</summary>
        public double GuiaDistanciaGpsEngateTrator { get; set; } = 50;

        /// <summary>Guia de navegação: distância para ligar a primeira luz vermelha.</summary>
        public double GuiaDistanciaLigarPrimeiraLuzVermelho { get; set; } = 30;

        /// <summary>Guia de navegação: distância para ligar as luzes seguintes.</summary>
        public double GuiaDistanciaParaLigarLuzesSeguintes { get; set; } = 15;

        /// <summary>GPS do veículo: tipo de antena.</summary>
        public string GpsTipoAntena { get; set; } = "GPS";

        /// <summary>GPS do veículo: porta serial.</summary>
        public string GpsPortaSerial { get; set; } = "COM1";

        /// <summary>GPS do veículo: baudrate da porta.</summary>
        public int GpsBaudrate { get; set; } = 115200;

        /// <summary>GPS do veículo: endereço (ID) da antena, um dos módulos da eletrônica.</summary>
        public int GpsEnderecoDaAntena { get; set; } = 1;

        /// <summary>Produto: nome.</summary>
        public string NomeDoProduto { get; set; } = string.Empty;

        /// <summary>Produto: quantidade de seções da barra.</summary>
        public double QuantidadeDeSecoes { get; set; }

        /// <summary>Produto: quantidade de bicos.</summary>
        public double QuantidadeDeBicos { get; set; }

        /// <summary>Produto: vazão mínima.</summary>
        public double VazaoMinima { get; set; }

        /// <summary>Se a seção central fica deslocada do GPS (a distância é a de DistanciaGpsSecaoCentral).</summary>
        public bool DeslocamentoSecaoCentral { get; set; }

        /// <summary>Dose teórica de aplicação (L/ha): a que o teste de calibração do comando compara com a dose real.</summary>
        public double DoseTeorica { get; set; } = 250;

        /// <summary>A largura de cada seção da barra (m), da primeira à última.</summary>
        public System.Collections.Generic.List<double> LargurasDasSecoes { get; set; }
    }
}
