using System;

namespace Callavia.Central.Client.ModelDb
{
    /// <summary>
    /// Paquete tal como lo muestra la pantalla de debug.
    /// </summary>
    public class TnPaqueteDebug
    {
        public int Id { get; set; }
        public Guid IdTarea { get; set; }
        public byte IdAction { get; set; }
        public int IdSucursal { get; set; }
        public byte StatusCode { get; set; }
        public short ResultCode { get; set; }
        public bool IsFromWizard { get; set; }
        public string Zipname { get; set; }
    }
}
