/*
 * Declares a factory whose Create method returns an IPrimaryKeyProvider.
 */
namespace Quaberio.Platform.Security
{
    public interface IPrimaryKeyProviderFactory
    {
        IPrimaryKeyProvider Create();
    }
}
