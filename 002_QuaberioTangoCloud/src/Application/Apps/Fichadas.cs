/*
 * Defines the Fichadas app under id CallaviaFichadas with linkTenant false and four role ids,
 * Gerente among them.
 */
namespace Quaberio.TangoCloud.Application.Apps
{
    [CloudAppAttribute]
    public class Fichadas : CloudApplication
    {
        public Fichadas()
            : base(CloudApplicationEnum.CallaviaFichadas, linkTenant: false)
        {
            InternalName = Constants.AX_FICHADAS_INTERNAL_NAME;

            PublicName = Constants.AX_FICHADAS_PUBLIC_NAME;

            Roles = new int[]
                    {
                        (int)RolesEnum.Administrador,
                        (int)RolesEnum.Representante,
                        (int)RolesEnum.Vendedor,
                        (int)RolesEnum.Gerente
                    };
        }

        public override bool CanCreateTenant(int licenceValue, int actualTenantCount)
        {
            // Exactly 1 allows a tenant and the current count is not consulted, so licence 2
            // returns false.
            return licenceValue == 1;
        }
    }
}
