namespace Quaberio.TangoCloud.License
{
    /// <summary>
    /// Licencia asociada a un tenant o a una instalación de Callavia.
    /// </summary>
    public class License
    {
    }
}
