using System;
using System.Reflection;

namespace Callavia.Central.Client
{
    public static class ErrorHelper
    {
        /// <summary>
        /// Devuelve la excepción que explica el error, sin los envoltorios de tareas y reflexión.
        /// </summary>
        public static Exception Convert(Exception ex)
        {
            if (ex is AggregateException aggregate && aggregate.Flatten().InnerExceptions.Count == 1)
            {
                return Convert(aggregate.Flatten().InnerException);
            }
            if (ex is TargetInvocationException && ex.InnerException != null)
            {
                return Convert(ex.InnerException);
            }
            return ex;
        }
    }
}
