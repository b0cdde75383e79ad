/*
 * Defines the Backup app with linkTenant false; the licence value caps tenants, so licence 3
 * allows creation while the count is 0, 1 or 2.
 */
namespace Quaberio.TangoCloud.Application.Apps
{
    [CloudAppAttribute]
    public class Backup : CloudApplication
    {
        public Backup()
            : base(CloudApplicationEnum.CallaviaBackup, linkTenant: false)
        {
            InternalName = Constants.AX_BACKUP_INTERNAL_NAME;

            PublicName = Constants.AX_BACKUP_PUBLIC_NAME;
        }

        public override bool CanCreateTenant(int licenceValue, int actualTenantCount)
        {
            return (actualTenantCount < licenceValue);
        }
    }
}
