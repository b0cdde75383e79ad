using System;

namespace A
{
    /// <summary>
    /// Marca las clases de aplicaciones cloud que registra InfoCloudApplication.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class CloudAppAttribute : Attribute
    {
    }
}
