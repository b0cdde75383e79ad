/*
 * Exposes a date or time format mask as a read-only string.
 */
namespace Quaberio.Platform.Globalization
{
    public interface IDateTimeMask
    {
        string Mask { get;}
    }
}
