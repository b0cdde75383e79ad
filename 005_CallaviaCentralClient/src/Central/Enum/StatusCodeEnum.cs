namespace Callavia.Central.Enum
{
    /// <summary>
    /// Estado de un paquete en TnPaquete.
    /// </summary>
    public enum StatusCodeEnum : byte
    {
        /// <summary>Generado o importado, pendiente de subir a la central.</summary>
        Pending = 1,
        /// <summary>Subido a la central; el recibo queda en DataOutput.</summary>
        Sent = 2,
        /// <summary>La central informa que otra sucursal lo tomó.</summary>
        Status = 3,
        /// <summary>Descargado de la central y dejado en XML_In.</summary>
        Received = 4,
        /// <summary>La consola ya lo tomó de XML_In.</summary>
        Processed = 5
    }
}
