/*
 * Adds an integer IdSistema to everything it inherits from Sistema.
 */
namespace Quaberio.TangoCloud.Model.Api
{
    public class SystemInfo : Sistema
    {
        public int IdSistema { get; set; }
    }

}
