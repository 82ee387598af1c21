// Stand-in for Solribex.Mathematics (the maker's library): an arc of the Earth (latitude or longitude) in degrees.
using System;
using System.Globalization;

namespace Solribex.Mathematics.Model.Geographic
{
    public readonly struct EarthArc
    {
        public EarthArc(double degrees) => Degrees = degrees;

        public double Degrees { get; }

        public ArcMeasurement ToArcMeasurement() => new ArcMeasurement(Degrees);
    }

    /// <summary>The arc written as degrees, minutes and seconds.</summary>
    public readonly struct ArcMeasurement
    {
        public ArcMeasurement(double degrees)
        {
            Negative = degrees < 0;
            double abs = Math.Abs(degrees);
            Degrees = (int)abs;
            double minutes = (abs - Degrees) * 60;
            Minutes = (int)minutes;
            Seconds = Math.Round((minutes - Minutes) * 60, 2);
        }

        public bool Negative { get; }
        public int Degrees { get; }
        public int Minutes { get; }
        public double Seconds { get; }

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "{0}{1}° {2}' {3:0.00}\"", Negative ? "-" : "", Degrees, Minutes, Seconds);
    }
}
