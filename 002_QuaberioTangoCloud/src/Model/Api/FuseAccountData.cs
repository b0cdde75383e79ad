/*
 * Data that pairs a merge perfil id with a principal and an associated mail.
 */
namespace Quaberio.TangoCloud.Model.Api
{
    public class FuseAccountData
    {
        public int FusionPerfilId { get; set; }
        public string MailPrincipal { get; set; }
        public string MailAsociado { get; set; }
    }
}
