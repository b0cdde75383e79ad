/*
 * Request for a tenant's admin users, chosen by application, system and company, and the result
 * model that holds the application, system, company and admin user list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Quaberio.TangoCloud.Model.Api
{
    public class TenantUsersAdminRequest : SecureApi
    {
        public int IdApplication { get; set; }
        public int IdSystem { get; set; }
        public int IdCompany { get; set; }

        /// <summary>
        /// Returns only the three ids, for example "IdApplication:2; IdSystem:5; IdCompany:7"; the
        /// inherited credential fields are left out.
        /// </summary>
        public override string ToString()
        {
            return string.Format("IdApplication:{0}; IdSystem:{1}; IdCompany:{2}", IdApplication, IdSystem, IdCompany);
        }
    }

    /// <summary>
    /// Names the class itself as a known type for data contract serialization.
    /// </summary>
    [KnownType(typeof(TenantUsersAdminModel))]
    public class TenantUsersAdminModel
    {
        public int IdTenant { get; set; }
        public ApplicationModel Application { get; set; }
        public SystemInfo System { get; set; }
        public Empresa Company { get; set; }
        public List<UserModel> UsersAdmin { get; set; }
    }

    public class ApplicationModel
    {
        public int IdApplication { get; set; }
        public string Realm { get; set; }
        public string Name { get; set; }
    }

    public class UserModel
    {
        public string Mail { get; set; }
        public string Name { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// A numeric role id.
        /// </summary>
        public int IdRol { get; set; }
    }

}
