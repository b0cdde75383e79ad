/*
 * Settings for a time input spinner: image and sizes, increment-only mode, seconds and 24-hour
 * display, and an AM/PM prefix.
 */
namespace Quaberio.Platform.Globalization
{
    public interface ITimeSettings
    {
        string SpinnerImage { get; set; }
        string SpinnerSize { get; set; }
        string SpinnerBigSize { get; set; }
        bool SpinnerIncDecOnly { get; set; }
        bool ShowSeconds { get; set; }
        bool Show24Hours { get; set; }
        string AmPmPrefix { get; set; }
    }
}
