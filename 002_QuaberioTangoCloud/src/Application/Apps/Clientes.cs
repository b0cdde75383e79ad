/*
 * Defines the customer web app under id AxWebCustomers with linkTenant true, five role ids and
 * Sincronize set to true.
 */
namespace Quaberio.TangoCloud.Application.Apps
{
    [CloudAppAttribute]
    public class Clientes : CloudApplication
    {
        public Clientes()
            : base(CloudApplicationEnum.AxWebCustomers, linkTenant: true)
        {
            InternalName = Constants.AX_CUSTOMERS_INTERNAL_NAME;

            PublicName = Constants.AX_CUSTOMERS_PUBLIC_NAME;

            // This is the only app here whose roles include SoloConsulta.
            Roles = new int[]
                    {
                        (int)RolesEnum.Administrador,
                        (int)RolesEnum.Representante,
                        (int)RolesEnum.Vendedor,
                        (int)RolesEnum.SoloConsulta,
                        (int)RolesEnum.Gerente
                    };

            Sincronize = true;
        }

        public override bool CanCreateTenant(int licenceValue, int actualTenantCount)
        {
            // Only a licence of exactly 1 allows a tenant, whatever the count; 0 or 2 refuse.
            return licenceValue == 1;
        }
    }
}
