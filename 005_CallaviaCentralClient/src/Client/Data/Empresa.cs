/*
 * Wraps one company's SQLite database, identified by its connection string, and exposes the TnUde
 * and TnPaquete tables through helper objects that call back into its query methods. Each
 * Ejecutar, Escalar or Consultar call opens its own connection and disposes it, so no connection
 * is held between calls. ChequearEstructura creates both tables when absent and is needed before
 * they are used. GenerateDataForUde reads a UDE row, inserts a pending package from it and writes
 * the package id back into the UDE.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using Callavia.Central.Enum;
using Mono.Data.Sqlite;

namespace Callavia.Central.Client
{
    /// <summary>
    /// Base de datos de una empresa de Tango: el parámetro de sucursal del host y las tablas
    /// propias TnUde y TnPaquete.
    /// </summary>
    public class Empresa
    {
        private readonly string connectionString;

        public Empresa(string connectionString)
        {
            this.connectionString = connectionString;
            // DbName is the Data Source file name without extension: "Data Source=C:\data\emp1.db"
            // gives "emp1".
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            DbName = Path.GetFileNameWithoutExtension((string)builder["Data Source"]);
            // Both table objects get this instance, so their SQL runs through its connection
            // helpers.
            TnUde = new TablaTnUde(this);
            TnPaquete = new TablaTnPaquete(this);
        }

        /// <summary>
        /// The local machine name, not a value taken from the connection string.
        /// </summary>
        public string Servidor => Environment.MachineName;
        public string DbName { get; }
        public TablaTnUde TnUde { get; }
        public TablaTnPaquete TnPaquete { get; }

        /// <summary>
        /// Crea las tablas TnUde y TnPaquete si no existen.
        /// </summary>
        public void ChequearEstructura()
        {
            // IF NOT EXISTS makes both statements repeatable; a table that already exists is left
            // exactly as it is, even if its columns differ from these.
            Ejecutar("CREATE TABLE IF NOT EXISTS TnUde (Id INTEGER PRIMARY KEY AUTOINCREMENT, DataInput TEXT, " +
                "Operacion TEXT, PedidoPaquete TEXT, Resultado TEXT, TipoTarea TEXT)");
            Ejecutar("CREATE TABLE IF NOT EXISTS TnPaquete (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT NOT NULL, " +
                "StatusCode TINYINT NOT NULL, DescEstado TEXT, NroSucursal INTEGER, Accion TINYINT, TipoTarea TEXT, " +
                "Operacion TEXT, PedidoPaquete TEXT, Resultado TEXT, DataInput TEXT, DataOutput TEXT, DataReceived TEXT)");
        }

        /// <summary>
        /// Número de sucursal configurado en Tango (tabla PARAMETRO del host).
        /// </summary>
        public int GetEmpresaNroSucursal()
        {
            // ExecuteScalar returns the first column of the first row; with no rows it gives null,
            // which Convert.ToInt32 turns into 0.
            return Convert.ToInt32(Escalar("SELECT NroSucursal FROM PARAMETRO"));
        }

        /// <summary>
        /// Genera un paquete pendiente con los datos de la UDE y deja el resultado en la UDE.
        /// </summary>
        public int GenerateDataForUde(int idUde, TangoXmlParams xmlParams)
        {
            // The empty DataTable makes Consultar use Load, so column types come from the reader.
            var ude = Consultar("SELECT DataInput, Operacion, PedidoPaquete, TipoTarea FROM TnUde WHERE Id = @id", new DataTable(), ("@id", idUde));
            if (ude.Rows.Count == 0)
            {
                throw new Exception($"No existe la UDE {idUde}");
            }
            var fila = ude.Rows[0];
            // The name is "UDE_" + HL number + "_" + 32 hex digits + ".xml", e.g. "UDE_ABC_…xml";
            // the package is Pending, marked AccionEnvio, with no received data.
            int idPaquete = TnPaquete.Insertar($"UDE_{xmlParams.HlNumber}_{Guid.NewGuid():N}.xml", StatusCodeEnum.Pending,
                GetEmpresaNroSucursal(), TablaTnPaquete.AccionEnvio, fila["TipoTarea"] as string, fila["Operacion"] as string,
                fila["PedidoPaquete"] as string, fila["DataInput"] as string, null);
            // For package id 12 the UDE result becomes "Paquete 12 generado".
            Ejecutar("UPDATE TnUde SET Resultado = @resultado WHERE Id = @id", ("@resultado", $"Paquete {idPaquete} generado"), ("@id", idUde));
            return idPaquete;
        }

        internal int Ejecutar(string sql, params (string Nombre, object Valor)[] parametros)
        {
            using (var connection = Abrir())
            using (var command = Comando(connection, sql, parametros))
            {
                // Returns the number of rows affected.
                return command.ExecuteNonQuery();
            }
        }

        internal object Escalar(string sql, params (string Nombre, object Valor)[] parametros)
        {
            using (var connection = Abrir())
            using (var command = Comando(connection, sql, parametros))
            {
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Llena la tabla; si trae columnas tipadas, cada valor se convierte a su tipo.
        /// </summary>
        internal DataTable Consultar(string sql, DataTable tabla, params (string Nombre, object Valor)[] parametros)
        {
            using (var connection = Abrir())
            using (var command = Comando(connection, sql, parametros))
            using (var reader = command.ExecuteReader())
            {
                // An untyped table is filled with the reader's own schema; a typed table is filled
                // by column name, so each of its columns must exist in the result set.
                if (tabla.Columns.Count == 0)
                {
                    tabla.Load(reader);
                    return tabla;
                }
                while (reader.Read())
                {
                    var fila = tabla.NewRow();
                    foreach (DataColumn columna in tabla.Columns)
                    {
                        var valor = reader[columna.ColumnName];
                        // DBNull passes through unchanged; other values are converted, e.g. an
                        // INTEGER read as long becomes int for an int column.
                        fila[columna] = valor is DBNull ? valor : Convert.ChangeType(valor, columna.DataType);
                    }
                    tabla.Rows.Add(fila);
                }
                return tabla;
            }
        }

        private SqliteConnection Abrir()
        {
            // The caller owns the returned open connection and disposes it through its using
            // block.
            var connection = new SqliteConnection(connectionString);
            connection.Open();
            return connection;
        }

        private static SqliteCommand Comando(SqliteConnection connection, string sql, IEnumerable<(string Nombre, object Valor)> parametros)
        {
            var command = new SqliteCommand(sql, connection);
            foreach (var parametro in parametros)
            {
                // A null value is bound as DBNull so SQLite stores NULL, e.g. CambiarEstado with
                // no dataOutput.
                command.Parameters.AddWithValue(parametro.Nombre, parametro.Valor ?? DBNull.Value);
            }
            return command;
        }
    }
}
