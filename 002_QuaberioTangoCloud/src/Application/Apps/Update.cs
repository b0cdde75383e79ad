/*
 * Defines the Update app with linkTenant false and no roles set; the licence value caps tenants,
 * so licence 0 refuses any non-negative count.
 */
namespace Quaberio.TangoCloud.Application.Apps
{
    [CloudAppAttribute]
    public class Update : CloudApplication
    {
        public Update()
            : base(CloudApplicationEnum.CallaviaUpdate, linkTenant: false)
        {
            InternalName = Constants.AX_UPDATE_INTERNAL_NAME;

            PublicName = Constants.AX_UPDATE_PUBLIC_NAME;
        }

        public override bool CanCreateTenant(int licenceValue, int actualTenantCount)
        {
            return (actualTenantCount < licenceValue);
        }
    }
}
