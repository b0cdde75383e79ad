/*
 * Contract for obtaining a generated integer ID for a table and company, with failures reported
 * through an IAstorError. AstorProviderID implements it.
 */
using Quaberio.Platform.Diagnostics;

namespace Quaberio.Platform.AstorEnterpriseServices
{
    public interface IAstorProviderID
    {
        bool GetGenID(
            string hlNumber,
            string connectionString,
            int companyID,
            string table,
            out int id,
            out IAstorError error);
    }
}
