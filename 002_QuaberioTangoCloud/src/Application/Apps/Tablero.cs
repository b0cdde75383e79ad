/*
 * Defines the Tablero app under id CallaviaTablero with linkTenant true, three role ids and
 * Sincronize set to true.
 */
namespace Quaberio.TangoCloud.Application.Apps
{
    [CloudAppAttribute]
    public class Tablero : CloudApplication
    {
        public Tablero()
            : base(CloudApplicationEnum.CallaviaTablero, linkTenant: true)
        {
            InternalName = Constants.AX_TABLERO_INTERNAL_NAME;

            PublicName = Constants.AX_TABLERO_PUBLIC_NAME;

            Roles = new int[]
                    {
                        (int)RolesEnum.Administrador,
                        (int)RolesEnum.Representante,
                        (int)RolesEnum.Vendedor
                    };

            Sincronize = true;
        }

        public override bool CanCreateTenant(int licenceValue, int actualTenantCount)
        {
            // Only a licence of exactly 1 allows a tenant; higher licence values return false, and
            // the count is ignored.
            return licenceValue == 1;
        }
    }
}
