/*
 * Defines the Cobranzas app under id CallaviaCobranzas with linkTenant true and three role ids.
 */
namespace Quaberio.TangoCloud.Application.Apps
{
    [CloudAppAttribute]
    public class Cobranzas : CloudApplication
    {
        public Cobranzas()
            : base(CloudApplicationEnum.CallaviaCobranzas, linkTenant: true)
        {
            InternalName = Constants.AX_COBRANZAS_INTERNAL_NAME;

            PublicName = Constants.AX_COBRANZAS_PUBLIC_NAME;

            Roles = new int[]
                    {
                        (int)RolesEnum.Administrador,
                        (int)RolesEnum.Representante,
                        (int)RolesEnum.Vendedor
                    };
        }

        public override bool CanCreateTenant(int licenceValue, int actualTenantCount)
        {
            // Any positive licence allows a tenant whatever the count, so licence 1 with 5 tenants
            // returns true, while 0 refuses.
            return licenceValue >= 1;
        }
    }
}
