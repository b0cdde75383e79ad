/*
 * Defines the Tiendas app under id CallaviaTiendas with linkTenant true and three role ids,
 * without setting Sincronize.
 */
namespace Quaberio.TangoCloud.Application.Apps
{
    [CloudAppAttribute]
    public class Tiendas : CloudApplication
    {
        public Tiendas()
            : base(CloudApplicationEnum.CallaviaTiendas, linkTenant: true)
        {
            InternalName = Constants.AX_TIENDAS_INTERNAL_NAME;

            PublicName = Constants.AX_TIENDAS_PUBLIC_NAME;

            Roles = new int[]
                    {
                        (int)RolesEnum.Administrador,
                        (int)RolesEnum.Representante,
                        (int)RolesEnum.Vendedor
                    };
        }

        public override bool CanCreateTenant(int licenceValue, int actualTenantCount)
        {
            // Any licence of 1 or more allows a tenant whatever the count, so licence 2 with 4
            // tenants returns true.
            return licenceValue >= 1;
        }
    }
}
