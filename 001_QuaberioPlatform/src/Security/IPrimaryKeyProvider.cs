/*
 * Declares integer id generation per table, returning success and an IAstorError.
 */
namespace Quaberio.Platform.Security
{
    public interface IPrimaryKeyProvider
    {
        bool GenerateID(string hlNumber, string connectionString, int companyID, string table, out int id, out Diagnostics.IAstorError error);
    }
}
