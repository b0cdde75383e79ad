/*
 * Defines the Reportes app under id CallaviaReportes with linkTenant true, four role ids and
 * Sincronize set to true.
 */
namespace Quaberio.TangoCloud.Application.Apps
{
    [CloudAppAttribute]
    public class Reportes : CloudApplication
    {
        public Reportes()
            : base(CloudApplicationEnum.CallaviaReportes, linkTenant: true)
        {
            InternalName = Constants.AX_REPORTES_INTERNAL_NAME;

            PublicName = Constants.AX_REPORTES_PUBLIC_NAME;

            Roles = new int[]
                    {
                        (int)RolesEnum.Administrador,
                        (int)RolesEnum.Representante,
                        (int)RolesEnum.Vendedor,
                        (int)RolesEnum.Gerente
                    };

            Sincronize = true;
        }

        public override bool CanCreateTenant(int licenceValue, int actualTenantCount)
        {
            // Only a licence of exactly 1 allows a tenant; the count is ignored, so 1 with 10
            // tenants still returns true.
            return licenceValue == 1;
        }
    }
}
