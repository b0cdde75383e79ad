/*
 * Defines the Delivery app with linkTenant true; the licence value caps tenants, so licence 2
 * allows creation only at counts 0 and 1.
 */
namespace Quaberio.TangoCloud.Application.Apps
{
    [CloudAppAttribute]
    public class Delivery : CloudApplication
    {
        public Delivery()
            : base(CloudApplicationEnum.CallaviaDelivery, linkTenant: true)
        {
            InternalName = Constants.AX_DELIVERY_INTERNAL_NAME;

            PublicName = Constants.AX_DELIVERY_PUBLIC_NAME;
        }

        public override bool CanCreateTenant(int licenceValue, int actualTenantCount)
        {
            return (actualTenantCount < licenceValue);
        }
    }
}
