/*
 * Two data shapes: a tenant's sync state and link flag, and a token request that adds token, user
 * and an optional app id to SecureApi credentials.
 */
namespace Quaberio.TangoCloud.Model.Api
{

    public class TenantState
    {
        public int IdSyncState { get; set; }
        public string SyncState { get; set; }
        public string Empresa { get; set; }
        public bool Vinculado { get; set; }
    }

    public class UserToken : SecureApi
    {
        public string Token { get; set; }
        public string User { get; set; }
        public short? AppId { get; set; }
    }
}
