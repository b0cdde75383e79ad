/*
 * Holds one log4net logger, which the static constructor creates under a name from StringTable.
 * Initialize loads log4net's XML configuration, and Program calls it before the first entry is
 * written.
 */
namespace Callavia.Central.AppDesktop
{
    public static class Logger
    {
        private static readonly log4net.ILog log;

        static Logger()
        {
            log = log4net.LogManager.GetLogger(StringTable.Get(9917));
        }

        public static void Initialize()
        {
            log4net.Config.XmlConfigurator.Configure();
        }

        public static log4net.ILog Log
        {
            get
            {
                return log;
            }
        }
    }
}
