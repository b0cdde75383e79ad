namespace Quaberio.TangoCloud.Application
{
    public abstract class CloudApplication
    {
        public CloudApplicationEnum Id { get; protected set; }
        public string PublicName { get; protected set; }
        /// <summary>
        /// Nombre interno, demo o test si no, el site que va en HL
        /// </summary>
        public string InternalName { get; protected set; }
        /// <summary>
        /// si crea tenant o si hace update
        /// </summary>
        public bool Sincronize { get; protected set; }
        /// <summary>
        /// si tiene que hacer linkagetenant y crerar tenant de quaberio
        /// </summary>
        public bool LinkTenant { get; protected set; }
        /// <summary>
        /// roles que hay que sincronizar
        /// </summary>
        public int[] Roles { get; protected set; }

        /// <summary>
        /// Internal, so only this assembly can define applications. Sincronize starts false, so
        /// subclasses must turn it on to have tenants updated.
        /// </summary>
        internal CloudApplication(CloudApplicationEnum idApp, bool linkTenant)
        {
            Id = idApp;
            LinkTenant = linkTenant;
            Sincronize = false;
            // Every application starts by syncing roles 1, 2 and 5; subclasses may replace the
            // array.
            Roles = new int[] { (int)RolesEnum.Administrador, (int)RolesEnum.Representante, (int)RolesEnum.Vendedor };
        }
        /// <summary>
        /// Each application decides whether its licence value still allows another tenant, given
        /// the current tenant count.
        /// </summary>
        public abstract bool CanCreateTenant(int licenceValue, int actualTenantCount);
    }
}
