/*
 * Base request with API user, password and free data fields.
 */
namespace Quaberio.TangoCloud.Model.Api
{
    public class SecureApi
    {
        public string ApiUser { get; set; }
        public string ApiPassword { get; set; }
        public string ApiData { get; set; }
    }
}
