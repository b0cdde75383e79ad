/*
 * Defines the Seltemex app, passing false positionally as the second constructor argument; the
 * licence value caps tenants, so licence 1 allows creation only at count 0.
 */
namespace Quaberio.TangoCloud.Application.Apps
{
    [CloudAppAttribute]
    public class Seltemex : CloudApplication
    {
        public Seltemex()
            : base(CloudApplicationEnum.Seltemex, false)
        {
            InternalName = Constants.AX_SELTEMEX_INTERNAL_NAME;

            PublicName = Constants.AX_SELTEMEX_PUBLIC_NAME;
        }

        public override bool CanCreateTenant(int licenceValue, int actualTenantCount)
        {
            return (actualTenantCount < licenceValue);
        }
    }
}
