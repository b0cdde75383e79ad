namespace Callavia.Central.Client
{
    /// <summary>
    /// Carpetas de intercambio XML del servidor de un sistema Tango.
    /// </summary>
    public class TangoXmlParams
    {
        public string HlNumber { get; set; }
        /// <summary>Entrada de la consola: paquetes recibidos a procesar.</summary>
        public string XmlInPath { get; set; }
        /// <summary>Paquetes ya tomados por la consola.</summary>
        public string XmlPath { get; set; }
        public string HistoricoPath { get; set; }
    }
}
