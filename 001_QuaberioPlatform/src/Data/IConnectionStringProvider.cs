/*
 * Supplies connection strings for the SqlClient and OLE DB providers.
 */
namespace Quaberio.Platform.Data
{
    public interface IConnectionStringProvider
    {
        string SqlClient { get;}
        string OleDB { get;}
    }
}
