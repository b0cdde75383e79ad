/*
 * Spanish user-facing text kept as compile-time constants. It covers dialog titles, the outcomes
 * of linking and unlinking a company, errors when loading systems, companies, actors and links, a
 * connectivity warning, two log lines, and descriptions of four kinds of log.
 */
namespace Callavia.Central.AppDesktop
{
    public class Messages
    {
        /// <summary>
        /// Const values are copied into each assembly that references them at compile time, so a
        /// changed text only reaches those assemblies after they are rebuilt.
        /// </summary>
        public const string TITLE = "Atención";

        public const string LINK_OK_TITLE = "Vinculación exitosa";
        /// <summary>
        /// Ends with a question, so it reads as a yes/no prompt rather than a plain notice.
        /// </summary>
        public const string LINK_OK = "Su empresa de Tango fue vinculada exitosamente. ¿Desea cerrar la aplicación?";
        public const string LINK_ERROR = "Ocurrió un error al vincular la empresa";

        public const string UNLINK_TITLE = "Desvinculación exitosa";
        public const string UNLINK_OK = "Su empresa de Tango fue desvinculada exitosamente. Ya no se encuentra operativa en Seltemex";
        public const string UNLINK_ERROR = "Ocurrió un error al desvincular la empresa";
        /// <summary>
        /// Also phrased as a question, asking whether to go on after the database step fails.
        /// </summary>
        public const string UNLINK_DB_ERROR = "Ocurrió un error al ejecutar la desvinculación, ¿desea continuar?";

        public const string NO_SYSTEMS = "No posee sistemas disponibles";

        /// <summary>
        /// The \r\n splits the message into two lines when it is shown, and the same break appears
        /// in the other "restart" errors below.
        /// </summary>
        public const string GET_SYSTEMS_ERROR = "Ocurrió un error al intentar obtener los sistemas \r\npruebe reiniciando su sistema Tango";
        public const string LOGIN_SYSTEM_ERROR = "Ocurrió un error al tratar de ingresar al sistema seleccionado";
        public const string GET_COMPANY_DATA_ERROR = "Ocurrió un error al intentar obtener los datos de la empresa\r\npruebe reiniciando su sistema Tango";
        public const string GET_LINKS_DATA = "Ocurrió un error al intentar obtener las vinculaciones existentes\r\npruebe reiniciando su sistema Tango";
        public const string NO_COMPANIES = "El sistema no posee empresas disponibles";
        public const string NO_ACTORS = "No existe ninguna empresa con su número de llave en Seltemex. Contacte al administrador de Seltemex para darlo de alta";
        public const string GET_ACTORS_ERROR = "Ocurrió un error al intentar obtener las empresas de Tango Net";
        
        public const string NO_INTERNET = "No posee acceso a internet, puede que la aplicación no funcione correctamente";
        
        public const string GET_DEBUG_TNPAQUETE_ERROR = "Error al obtener los paquetes erroneos";

        /// <summary>
        /// The two LOG_ texts read as log entries naming the form involved, rather than dialog
        /// text.
        /// </summary>
        public const string LOG_GET_SYSTEMS = "LoginForm - Se obtienen los sistemas";
        public const string LOG_STOP_ACTIVE_SYSTEM = "Form - Se detiene la aplicación por falta de sistema activo";

        /// <summary>
        /// Separated with \n only, unlike the \r\n used by the error texts above. Concatenating
        /// constants is folded into a single constant at compile time.
        /// </summary>
        public const string LOG_WIN = "El log de la aplicación registra los sucesos producidos al vincular, desvincular o revincular \n" +
            "una empresa de Tango con una empresa de la web de Seltemex.";
        public const string LOG_SVC = "Registra los procesos ejecutados por cada uno de los hilos del servicio y sus eventos asociados.\n" +
            "Cada hilo realiza la descarga de paquetes, subida de paquetes, procesamiento de paquetes invocando a la consola \n" +
            "y notificación de la información de monitoreo a la web de Seltemex.";
        public const string LOG_CONSOLE = "Registra los stored procedures ejecutados por la consola en la base en la que se está procesando el paquete, tanto para la exportación como para la importación. \n" +
            "Cualquier fallo de scripts de procesamiento será registrado en este log.";
        public const string LOG_BULK = "Registra los tiempos y los eventuales errores en el volcado en las tablas temporales de la información que se desea importar, \n" +
            "dejando la información lista para su posterior validación e importación definitiva.";
    }
}
