namespace Callavia.Central.Client.Model
{
    /// <summary>
    /// Paquete guardado en la central. Al subir, la central lo devuelve sin contenido como recibo.
    /// </summary>
    public class PaqueteCentral
    {
        public int IdPaquete { get; set; }
        public int IdCentral { get; set; }
        public int NroSucursal { get; set; }
        public string Name { get; set; }
        public string Contenido { get; set; }
    }
}
