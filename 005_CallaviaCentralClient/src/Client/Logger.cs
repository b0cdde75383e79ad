using log4net;

namespace Callavia.Central.Client
{
    /// <summary>
    /// Log del cliente; la configuración de log4net la carga cada programa.
    /// </summary>
    public static class Logger
    {
        public static ILog Log { get; } = LogManager.GetLogger("Callavia.Central.Client");
    }
}
