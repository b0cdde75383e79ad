/*
 * Defines Pedidos with linkTenant true outside the Apps namespace, and its attribute still
 * registers it. The licence value caps tenants, so licence 2 allows counts 0 and 1.
 */
namespace Quaberio.TangoCloud.Application
{
    [CloudAppAttribute]
    public class Pedidos : CloudApplication
    {
        public Pedidos()
            : base(CloudApplicationEnum.CallaviaPedidos, linkTenant: true)
        {
            InternalName = Constants.AX_PEDIDOS_INTERNAL_NAME;

            PublicName = Constants.AX_PEDIDOS_PUBLIC_NAME;
        }

        public override bool CanCreateTenant(int licenceValue, int actualTenantCount)
        {
            return (actualTenantCount < licenceValue);
        }
    }
}
