// Stand-in for Solribex.Mathematics (the maker's library): a speed in km/h.
namespace Solribex.Mathematics.Model.Dimensions.Speed
{
    public readonly struct KilometrePerHour
    {
        public KilometrePerHour(double value) => Value = value;

        public double Value { get; }
    }
}
