// Stand-in for Solribex.Mathematics (the maker's library): a point on the Earth (latitude and longitude), with the
// local flat-Earth distances the guidance uses.
using System;

namespace Solribex.Mathematics.Model.Geographic
{
    public readonly struct Position2D
    {
        private const double MetrosPorGrauDeLatitude = 111_320;

        public Position2D(EarthArc latitude, EarthArc longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public EarthArc Latitude { get; }

        public EarthArc Longitude { get; }

        /// <summary>Metros para o norte e para o leste, de <paramref name="origem"/> até este ponto.</summary>
        public (double Norte, double Leste) MetrosDesde(Position2D origem) =>
            ((Latitude.Degrees - origem.Latitude.Degrees) * MetrosPorGrauDeLatitude,
             (Longitude.Degrees - origem.Longitude.Degrees) * MetrosPorGrauDeLatitude * Math.Cos(origem.Latitude.Degrees * Math.PI / 180));

        public double DistanciaAte(Position2D outro)
        {
            var (norte, leste) = outro.MetrosDesde(this);
            return Math.Sqrt(norte * norte + leste * leste);
        }
    }
}
