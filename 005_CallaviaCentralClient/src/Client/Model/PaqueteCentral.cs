namespace Callavia.Central.Client.Model
{
    /// <summary>
    /// Paquete guardado en la central. Al subir, la central lo devuelve sin contenido como recibo.
    /// El tipo de tarea, la operación y el pedido viajan con él a las otras sucursales.
    /// </summary>
    public class PaqueteCentral
    {
        public int IdPaquete { get; set; }
        public int IdCentral { get; set; }
        public int NroSucursal { get; set; }
        public string Name { get; set; }
        public string Contenido { get; set; }
        public string TipoTarea { get; set; }
        public string Operacion { get; set; }
        public string PedidoPaquete { get; set; }
    }
}
