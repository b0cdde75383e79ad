/*
 * Describes a server by numeric ID, name and IP text, plus the DBMS and ComponentesMTS flags. The
 * flags start as false and the strings as null until they are set.
 */
namespace Quaberio.Platform.Security
{
    public class Server : IServer
    {
        private int _id;
        private string _name;
        private string _ip;
        private bool _dbms;
        private bool _componentesMTS;

        public Server()
        {

        }

        public int ID {
            get { return _id; }
            set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// IP is kept as plain text, and nothing here checks its format.
        /// </summary>
        public string IP
        {
            get { return _ip; }
            set { _ip = value; }
        }

        public bool DBMS {
            get { return _dbms; }
            set { _dbms = value; }
        }

        public bool ComponentesMTS {
            get { return _componentesMTS; }
            set { _componentesMTS = value; }
        }
    }
}
