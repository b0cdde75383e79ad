/*
 * One user's access entry for a tenant: system, company and subtenant ids, role, company details,
 * link flag and sync state.
 */
using System;

namespace Quaberio.TangoCloud.Model
{
    public class UserTenantAccess
    {
        public long IdUserTenant { get; set; }
        public int IdSystem { get; set; }
        public string ProductType { get; set; }
        public string CountryCode { get; set; } 
        public int IdCompany { get; set; }
        public long IdSubTenant { get; set; }
        public int IdRol { get; set; }
        public string CompanyName { get; set; }
        public string Line1 { get; set; }
        public string WebSite { get; set; }
        public bool Linked { get; set; }
        /// <summary>
        /// Here the state is a plain integer, not the TenantState class.
        /// </summary>
        public int TenantState { get; set; }
        /// <summary>
        /// Nullable, so it can stay empty when no state date is set.
        /// </summary>
        public DateTime? LastStateDate { get; set; }
    }
}
