using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Callavia.Central.Client
{
    /// <summary>
    /// Tabla TnUde: datos que Tango deja para exportar como paquetes.
    /// </summary>
    public class TablaTnUde
    {
        private readonly Empresa empresa;

        internal TablaTnUde(Empresa empresa)
        {
            this.empresa = empresa;
        }

        public DataTable GetUdesForDebug()
        {
            var tabla = new DataTable("TnUde");
            tabla.Columns.Add("Id", typeof(int));
            tabla.Columns.Add("DataInput", typeof(string));
            tabla.Columns.Add("Operacion", typeof(string));
            tabla.Columns.Add("PedidoPaquete", typeof(string));
            tabla.Columns.Add("Resultado", typeof(string));
            // La pantalla de debug busca las UDE por estas dos: su tipo de tarea, que reciben sus
            // paquetes, y el pedido que llevan.
            tabla.Columns.Add("TipoTarea", typeof(string));
            tabla.Columns.Add("Nombre", typeof(string));
            return empresa.Consultar("SELECT Id, DataInput, Operacion, PedidoPaquete, Resultado, TipoTarea, " +
                "PedidoPaquete AS Nombre FROM TnUde ORDER BY Id", tabla);
        }

        /// <summary>
        /// Ids de las UDE que todavía no generaron paquete, las más viejas primero.
        /// </summary>
        internal IList<int> Pendientes(int maximo)
        {
            return empresa.Consultar("SELECT Id FROM TnUde WHERE Resultado IS NULL ORDER BY Id LIMIT @maximo", new DataTable(), ("@maximo", maximo))
                .AsEnumerable().Select(x => System.Convert.ToInt32(x["Id"])).ToList();
        }
    }
}
