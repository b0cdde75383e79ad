/*
 * Reads each service setting from appSettings on every access, so nothing is cached and a changed
 * value is seen on the next read. Numeric and boolean settings are parsed at the point of use, so
 * a value that does not parse throws there and not at startup.
 */
using Quaberio.Platform.Configuration;

namespace Callavia.Central.Client.Configuration
{
    /// <summary>
    /// Valores del appSettings del servicio. Los intervalos están en milisegundos.
    /// </summary>
    public static class ServiceAppSettings
    {
        public static int MainTimerInterval => Entero("MainTimerInterval");
        public static bool UseMultipleThreads => bool.Parse(HelperAppSettings.GetValue("UseMultipleThreads"));
        public static int DownloadTaskInterval => Entero("DownloadTaskInterval");
        public static int UploadTaskInterval => Entero("UploadTaskInterval");
        public static int HistoricTaskInterval => Entero("HistoricTaskInterval");
        public static int ConsoleTaskInterval => Entero("ConsoleTaskInterval");
        public static int SyncWithServerInterval => Entero("SyncWithServerInterval");
        public static string TempUploadPath => HelperAppSettings.GetValue("TempUploadPath");
        public static string TempDownloadPath => HelperAppSettings.GetValue("TempDownloadPath");
        public static int DownloadsPerCycle => Entero("DownloadsPerCycle");
        public static int UploadsPerCycle => Entero("UploadsPerCycle");
        public static int UdePerCycle => Entero("UdePerCycle");
        public static int HistoricPerCycle => Entero("HistoricPerCycle");
        public static string AppConsoleName => HelperAppSettings.GetValue("AppConsoleName");

        /// <summary>
        /// Shared by the numeric settings; "5000" parses to 5000, while "5000ms" throws
        /// FormatException.
        /// </summary>
        private static int Entero(string key)
        {
            return int.Parse(HelperAppSettings.GetValue(key));
        }
    }
}
