using System;

namespace Quaberio.TangoCloud.Application
{
    /// <summary>
    /// Marca las clases de aplicaciones cloud que registra InfoCloudApplication.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class CloudAppAttribute : Attribute
    {
    }
}
