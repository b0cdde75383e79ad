/*
 * Role ids that apps cast to int for Roles; the values are explicit and not in declaration order.
 */
using System;

namespace Quaberio.TangoCloud.Application
{ 
    [Obsolete("Solo se usa internamente para no confundir el id correspondiente a cada rol")]
    enum RolesEnum
    {
        Administrador = 1,
        Representante = 2,
        Vendedor = 5,
        Gerente = 4,
        SoloConsulta = 3
    }
}
