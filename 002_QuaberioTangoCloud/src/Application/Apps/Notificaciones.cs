/*
 * Defines the Notificaciones app under id CallaviaNotificaciones with linkTenant false; its
 * constructor sets only the internal and public names and leaves Roles and Sincronize untouched.
 */
using System;

namespace Quaberio.TangoCloud.Application.Apps
{
    [CloudAppAttribute]
    public class Notificaciones : CloudApplication
    {
        public Notificaciones()
            : base(CloudApplicationEnum.CallaviaNotificaciones, linkTenant: false)
        {
            InternalName = Constants.AX_NOTIFICACIONES_INTERNAL_NAME;

            PublicName = Constants.AX_NOTIFICACIONES_PUBLIC_NAME;
        }

        public override bool CanCreateTenant(int licenceValue, int actualTenantCount)
        {
            throw new NotImplementedException();
        }
    }
}
