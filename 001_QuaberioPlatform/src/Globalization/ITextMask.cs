/*
 * Text mask whose literal inclusion, placeholder character, placeholder display and error text can
 * be set.
 */
namespace Quaberio.Platform.Globalization
{
    public interface ITextMask
    {
        string Mask { get; }
        bool MaskIncludeLiterals { get; set; }
        char PlaceHolder { get; set; }
        bool ShowPlaceHolders { get; set; }
        string ErrorText { get; set; }
    }
}
