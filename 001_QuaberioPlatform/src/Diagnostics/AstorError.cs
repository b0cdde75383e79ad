/*
 * Plain mutable error record; ID starts at 0 and Message at null until they are set.
 */
namespace Quaberio.Platform.Diagnostics
{
    public class AstorError : IAstorError
    {
        private int _id;
        private string _mensaje;

        public AstorError()
        {
        }

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Message
        {
            get { return _mensaje; }
            set { _mensaje = value; }
        }
    }
}
