/*
 * Reads and writes one company's TnPaquete rows through that company's Empresa query helpers.
 * Insertar adds a package and returns its new id, PorEstado takes the oldest packages in a given
 * state up to a limit, and CambiarEstado moves a package to another state while keeping DescEstado
 * equal to the enum name. The public methods serve the debug window: listing every row, writing a
 * package's input or receipt to a file, and deleting rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Callavia.Central.Client.ModelDb;
using Callavia.Central.Enum;

namespace Callavia.Central.Client
{
    /// <summary>
    /// Tabla TnPaquete: paquetes generados, enviados y recibidos por la empresa.
    /// </summary>
    public class TablaTnPaquete
    {
        /// <summary>Paquete de la empresa que se envía a la central.</summary>
        public const byte AccionEnvio = 1;
        /// <summary>Paquete de otra sucursal recibido de la central.</summary>
        public const byte AccionRecepcion = 2;

        private readonly Empresa empresa;

        internal TablaTnPaquete(Empresa empresa)
        {
            this.empresa = empresa;
        }

        /// <summary>
        /// Todos los paquetes, los más nuevos primero; la pantalla de debug los pagina de a
        /// filasPorPagina.
        /// </summary>
        public DataTable GetRowsForDebug(int filasPorPagina)
        {
            // The columns are typed so that Consultar converts each value; their names must match
            // TnPaquete columns because values are read by name.
            var tabla = new DataTable("TnPaquete");
            tabla.Columns.Add("Id", typeof(int));
            tabla.Columns.Add("Name", typeof(string));
            tabla.Columns.Add("StatusCode", typeof(byte));
            tabla.Columns.Add("DescEstado", typeof(string));
            tabla.Columns.Add("NroSucursal", typeof(int));
            tabla.Columns.Add("Accion", typeof(byte));
            tabla.Columns.Add("TipoTarea", typeof(string));
            tabla.Columns.Add("Operacion", typeof(string));
            tabla.Columns.Add("PedidoPaquete", typeof(string));
            tabla.Columns.Add("Resultado", typeof(string));
            tabla.Columns.Add("DataInput", typeof(string));
            tabla.Columns.Add("DataOutput", typeof(string));
            tabla.Columns.Add("DataReceived", typeof(string));
            // Newest first because of ORDER BY Id DESC.
            return empresa.Consultar("SELECT * FROM TnPaquete ORDER BY Id DESC", tabla);
        }

        public void WriteInputDataToFile(int id, string path)
        {
            // A missing row or null DataInput throws before any file is written; an existing file
            // at path is overwritten.
            File.WriteAllText(path, Leer(id, "DataInput") ?? throw new Exception($"El paquete {id} no tiene datos de entrada"));
        }

        public void WriteOutputToFile(int id, string path)
        {
            // DataOutput holds the receipt that CambiarEstado stores when one is passed.
            File.WriteAllText(path, Leer(id, "DataOutput") ?? throw new Exception($"El paquete {id} no tiene recibo"));
        }

        public void DeleteForDebug(List<int> ids)
        {
            foreach (var id in ids)
            {
                // One statement and connection per id; an id with no row deletes nothing and
                // raises no error, and an empty list does nothing.
                empresa.Ejecutar("DELETE FROM TnPaquete WHERE Id = @id", ("@id", id));
            }
        }

        internal int Insertar(string name, StatusCodeEnum estado, int nroSucursal, byte accion, string tipoTarea,
            string operacion, string pedidoPaquete, string dataInput, string dataReceived)
        {
            // The insert and last_insert_rowid run in one command on one connection, which is
            // required because the rowid is tracked per connection. Pending is stored as
            // StatusCode 1 with DescEstado "Pending".
            return Convert.ToInt32(empresa.Escalar("INSERT INTO TnPaquete (Name, StatusCode, DescEstado, NroSucursal, Accion, TipoTarea, " +
                "Operacion, PedidoPaquete, DataInput, DataReceived) VALUES (@name, @estado, @desc, @sucursal, @accion, @tipo, " +
                "@operacion, @pedido, @input, @received); SELECT last_insert_rowid()",
                ("@name", name), ("@estado", (byte)estado), ("@desc", estado.ToString()), ("@sucursal", nroSucursal),
                ("@accion", accion), ("@tipo", tipoTarea), ("@operacion", operacion), ("@pedido", pedidoPaquete),
                ("@input", dataInput), ("@received", dataReceived)));
        }

        /// <summary>
        /// Paquetes en el estado pedido, los más viejos primero.
        /// </summary>
        internal IList<TnPaquete> PorEstado(StatusCodeEnum estado, int maximo)
        {
            // ORDER BY Id gives the oldest first; a maximum of 0 returns no rows. NroSucursal is
            // copied into IdSucursal.
            return empresa.Consultar("SELECT Id, Name, StatusCode, NroSucursal FROM TnPaquete WHERE StatusCode = @estado ORDER BY Id LIMIT @maximo",
                new DataTable(), ("@estado", (byte)estado), ("@maximo", maximo)).AsEnumerable()
                .Select(x => new TnPaquete
                {
                    Id = Convert.ToInt32(x["Id"]),
                    Name = (string)x["Name"],
                    StatusCode = Convert.ToByte(x["StatusCode"]),
                    IdSucursal = Convert.ToInt32(x["NroSucursal"])
                }).ToList();
        }

        internal void CambiarEstado(int id, StatusCodeEnum estado, string resultado, string dataOutput = null)
        {
            // COALESCE keeps the stored DataOutput when dataOutput is null, so a later state
            // change with no receipt keeps the receipt from Sent; Resultado is always overwritten,
            // even with null.
            empresa.Ejecutar("UPDATE TnPaquete SET StatusCode = @estado, DescEstado = @desc, Resultado = @resultado, " +
                "DataOutput = COALESCE(@output, DataOutput) WHERE Id = @id",
                ("@estado", (byte)estado), ("@desc", estado.ToString()), ("@resultado", resultado), ("@output", dataOutput), ("@id", id));
        }

        internal string Leer(int id, string columna)
        {
            // columna is written into the SQL text, not bound as a parameter, so callers pass a
            // fixed column name, as the two methods above do; a missing row or a non-text value
            // gives null.
            return empresa.Escalar($"SELECT {columna} FROM TnPaquete WHERE Id = @id", ("@id", id)) as string;
        }
    }
}
