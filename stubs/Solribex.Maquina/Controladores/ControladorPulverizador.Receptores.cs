// Stand-in for the sprayer controller (see ControladorPulverizador.cs): the quality of its two radio receivers, which
// the configuration module buttons show. The GNSS receiver's signal grows with the satellites it has picked up; the
// RTK radio link weakens with the distance to the RTK base (free-space loss) as the GPS moves away from it.
using System;

namespace Solribex.Maquina.Controladores
{
    public partial class ControladorPulverizador
    {
        /// <summary>Onde a base do RTK está instalada (graus).</summary>
        public double LatitudeDaBaseRtk { get; set; } = -25.4284;
        public double LongitudeDaBaseRtk { get; set; } = -49.2733;

        /// <summary>Alcance do rádio do RTK (m): ali a margem do enlace chega a zero.</summary>
        public double AlcanceDoRadioRtk { get; set; } = 5000;

        /// <summary>Sinal do receptor GNSS (dB) sobre o mínimo da posição: 10·log10 dos satélites captados sobre quatro; 0 sem fix.</summary>
        public double SinalDoReceptor => GpsComFix ? 10 * Math.Log10(Satelites / 4.0) : 0;

        /// <summary>Distância (m) da antena do GPS à base do RTK.</summary>
        public double DistanciaDaBaseRtk
        {
            get
            {
                double norte = (Latitude - LatitudeDaBaseRtk) * MetrosPorGrauDeLatitude;
                double leste = (Longitude - LongitudeDaBaseRtk) * MetrosPorGrauDeLatitude * Math.Cos(Latitude * Math.PI / 180);
                return Math.Sqrt(norte * norte + leste * leste);
            }
        }

        /// <summary>Margem do enlace de rádio com a base do RTK (dB): cai 20·log10 da distância (espaço livre), zero no alcance.</summary>
        public double SinalDoRadioRtk => 20 * Math.Log10(AlcanceDoRadioRtk / Math.Max(1, DistanciaDaBaseRtk));
    }
}
