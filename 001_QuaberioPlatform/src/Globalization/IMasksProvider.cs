/*
 * Produces number, date-format and text masks by name. One number overload takes optional min and
 * max bounds.
 */
namespace Quaberio.Platform.Globalization
{
    public interface IMasksProvider
    {
        INumberMask GetNumberMask(string name);
        INumberMask GetNumberMask(string name, int? min, int? max);
        IDateTimeMask GetDateFormatMask(string name);
        ITextMask GetTextMask(string name, bool includeLiterals);
    }
}
