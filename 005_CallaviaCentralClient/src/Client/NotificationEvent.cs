using System;

namespace Callavia.Central.Client
{
    /// <summary>
    /// Recibe los avisos de progreso y los errores del cliente.
    /// </summary>
    public delegate void NotificationEvent(string message, Exception e);
}
