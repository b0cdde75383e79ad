/*
 * Declares a factory whose Create method returns an IAuthenticationProvider.
 */
namespace Quaberio.Platform.Security
{
    public interface IAuthenticationProviderFactory
    {
        IAuthenticationProvider Create();
    }
}
