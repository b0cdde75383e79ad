using System;

namespace Callavia.Central.WinService
{
    /// <summary>
    /// Define las constantes y tipos asociados a la comunicación con el updater.  
    /// </summary>
    public static class App
    {
        /// <summary>
        /// Nombre del aplicacion en el Updater. 
        /// </summary>
        public const string APP_NAME = "CALLAVIA_CENTRAL_SERVICE";

        /// <summary>
        /// Identificador de la aplicaión el updater.
        /// </summary>
        public static Guid IdApplication
        {
            // A new Guid is built on every read, so compare values with Equals or ==, never by
            // reference.
            get { return new Guid("00000000-0000-0000-0000-000000000000"); }
        }
    }
}
