using Quaberio.Platform.Configuration;

namespace Callavia.Central.Client.Configuration
{
    /// <summary>
    /// Valores del appSettings de la aplicación de escritorio.
    /// </summary>
    public static class DesktopAppSettings
    {
        public static int MaxGridPageRows => int.Parse(HelperAppSettings.GetValue("MaxGridPageRows"));
        public static int MaxLogRows => int.Parse(HelperAppSettings.GetValue("MaxLogRows"));
    }
}
