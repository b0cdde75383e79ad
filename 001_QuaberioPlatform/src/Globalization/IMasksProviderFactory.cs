/*
 * Factory that creates an IMasksProvider without arguments.
 */
namespace Quaberio.Platform.Globalization
{
    public interface IMasksProviderFactory
    {
        IMasksProvider Create();
    }
}
