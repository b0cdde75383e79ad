using log4net;
using log4net.Config;

namespace Callavia.Central.WinService
{
    /// <summary>
    /// Clase estática para logging en archivo y visor de eventos
    /// </summary>
    public static class Logger
    {
        /// <summary>
        /// Inicializacion del logger
        /// </summary>
        public static void Initialize()
        {
            // Reads the log4net settings from the application configuration file. Anything logged
            // before this call does not use those settings.
            XmlConfigurator.Configure();
        }

        /// <summary>
        /// The log4net configuration must refer to this logger name for the output of Log to be
        /// routed.
        /// </summary>
        private static readonly ILog m_oLog = LogManager.GetLogger("FenvoLor");

        /// <summary>
        /// Obtiene la interfaz Log4Net. Para subvolcar información
        /// </summary>
        public static ILog Log
        {
            get { return m_oLog; }
        }
    }
}
