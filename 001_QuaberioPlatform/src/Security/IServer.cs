/*
 * Declares a server record: integer ID, name, IP string and two flags.
 */
namespace Quaberio.Platform.Security
{
    public interface IServer
    {
        int ID { get; set; }
        string Name { get; set; }
        string IP { get; set; }
        bool DBMS { get; set; }
        bool ComponentesMTS { get; set; }
    }
}
