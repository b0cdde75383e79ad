/*
 * Number mask settings: separators, digit counts and whether bounds are calculated. MinValue and
 * MaxValue have no setter; the interface sets them through SetMinMaxValue, whose nullable
 * arguments let either bound be omitted.
 */
namespace Quaberio.Platform.Globalization
{
    public interface INumberMask
    {
        char ThousandSeparator { get; set; }
        char DecimalSeparator { get; set; }
        int DecimalDigits { get; set; }
        int IntDigits { get; set; }
        bool ShowThousandSeparator { get; set; }
        bool CalculateMinValue { get; set; }
        bool CalculateMaxValue { get; set; }
        decimal MinValue{ get; }
        decimal MaxValue { get; }
        string Mask{ get; }
        void SetMinMaxValue(decimal? min, decimal? max); 
    }
}
