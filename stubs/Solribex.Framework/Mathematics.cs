// Stand-in for the maker's mathematics library (Solribex.Mathematics.Model): the colour type and
// the dimension types the converters read (each a value with a float Value).
namespace Solribex.Mathematics.Model.Drawing
{
    /// <summary>An ARGB colour; channels are ints (0–255 expected, not clamped).</summary>
    public readonly struct Color
    {
        public Color(int alpha, int red, int green, int blue)
        {
            Alpha = alpha;
            Red = red;
            Green = green;
            Blue = blue;
        }

        public int Alpha { get; }
        public int Red { get; }
        public int Green { get; }
        public int Blue { get; }

        public static Color FromArgb(int alpha, int red, int green, int blue) => new Color(alpha, red, green, blue);

        public override string ToString() => $"#{Alpha:X2}{Red:X2}{Green:X2}{Blue:X2}";
    }
}

namespace Solribex.Mathematics.Model.Dimensions
{
    public readonly struct Percent
    {
        public Percent(float value) => Value = value;
        public float Value { get; }
        public override string ToString() => Value + " %";
    }
}

namespace Solribex.Mathematics.Model.Dimensions.Area
{
    public readonly struct Hectare
    {
        public Hectare(float value) => Value = value;
        public float Value { get; }
        public override string ToString() => Value + " ha";
    }
}

namespace Solribex.Mathematics.Model.Dimensions.Speed
{
    public readonly struct KilometrePerHour
    {
        public KilometrePerHour(float value) => Value = value;
        public float Value { get; }
        public override string ToString() => Value + " km/h";
    }
}

namespace Solribex.Mathematics.Model.Dimensions.PlaneAngle
{
    public readonly struct ArcDegree
    {
        public ArcDegree(float value) => Value = value;
        public float Value { get; }
        public override string ToString() => Value + "º";
    }
}

namespace Solribex.Mathematics.Model.Dimensions.Length
{
    public readonly struct Kilometre
    {
        public Kilometre(float value) => Value = value;
        public float Value { get; }
        public override string ToString() => Value + " km";
    }
}
