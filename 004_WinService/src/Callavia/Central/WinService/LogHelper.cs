/*
 * Provides a static entry point that receives company info for logging.
 */
using Callavia.Central.Client.Model;

namespace Callavia.Central.WinService
{
    public static class LogHelper
    {
        public static void LogInfo(EmpresaInfo empresaInfo)
        {
        }
    }
}
