namespace Callavia.Central.Client.ModelDb
{
    /// <summary>
    /// Fila de TnPaquete: paquete de intercambio con la central.
    /// </summary>
    public class TnPaquete
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public byte StatusCode { get; set; }
        public int IdSucursal { get; set; }
    }
}
