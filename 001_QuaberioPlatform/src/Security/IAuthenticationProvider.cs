/*
 * Declares the authentication contract. Every method returns a bool for success and reports
 * problems through an IAstorError out parameter. AuthenticateUser yields the user and their
 * companies, and Login takes one company and yields a client descriptor string. Logout,
 * RegisterApp, UnregisterApp and GetSessionInfo take that descriptor as their first argument.
 */
namespace Quaberio.Platform.Security
{
    public interface IAuthenticationProvider
    {
        string AuthenticationType { get; }

        bool IntegratedSecurity { get; }

        bool AuthenticateUser(string hlNumber, string username, string password, string terminal, out global::System.Collections.Generic.IList<ICompany> companies, out IUser user, out Diagnostics.IAstorError error);

        bool Login(string hlNumber, string username, string password, string terminal, string company, out string clientDescriptor, out Diagnostics.IAstorError error);

        bool Logout(string clientDescriptor, out Diagnostics.IAstorError error);

        bool RegisterApp(string clientDescriptor, int attrID, out Diagnostics.IAstorError error);

        bool UnregisterApp(string clientDescriptor, int attrID, out Diagnostics.IAstorError error);

        bool GetSessionInfo(string clientDescriptor, ref object[,] permissions, out string connectionStringOleDB, out string connectionStringSqlClient, out string countryCode, out Diagnostics.IAstorError error);
    }
}
