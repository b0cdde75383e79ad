/*
 * Grid row model for a company. It extends Company with a central id, a branch number, a status
 * text, the database name and server, and central and branch display names. The parameterless
 * constructor marks both numbers as undefined with -1. The other constructor copies every field
 * from an EmpresaInfo, but replaces the status with a fixed StringTable text when usaSeltemex is
 * false.
 */
using Callavia.Central.Client.Model;

namespace Callavia.Central.AppDesktop.Model
{
    public class RowEmpresa : Callavia.AstorTango.Model.Company
    {
        public const string WrongValue = "Erroneo";
        public const string UndefinedValue = "Indefinido";
        /// <summary>
        /// Sentinel for numeric fields that have not been filled in.
        /// </summary>
        public const int UndefinedInt = -1;

        private int idCentral;
        private int nroSucursal;
        private string estadoValue;
        private string dbName;
        private string dbServer;
        private string sistemaSeltemex;
        private string sucursalSeltemex;

        public RowEmpresa()
        {
            // The chained assignment sets IdCentral and NroSucursal to -1 together.
            IdCentral = NroSucursal = UndefinedInt;
        }

        public RowEmpresa(EmpresaInfo empresaInfo, bool usaSeltemex)
        {
            IdCentral = empresaInfo.IdCentral;
            NroSucursal = empresaInfo.NroSucursal;
            
            string estado;
            // When usaSeltemex is false, empresaInfo.Estado is ignored entirely.
            if (!usaSeltemex)
            {
                estado = StringTable.Get(10319);
            }
            else
            {
                estado = empresaInfo.Estado;
            }

            Estado = estado;
            DbName = empresaInfo.DbName;
            // The source field names differ: Servidor feeds DbServer, and NombreCentral and
            // NombreSucursal feed the two display names.
            DbServer = empresaInfo.Servidor;
            SistemaSeltemex = empresaInfo.NombreCentral;
            SucursalSeltemex = empresaInfo.NombreSucursal;
        }

        public int IdCentral { get => this.idCentral; set => this.idCentral = value; }
        public int NroSucursal { get => this.nroSucursal; set => this.nroSucursal = value; }
        public string Estado { get => this.estadoValue; set => this.estadoValue = value; }
        public string DbName { get => this.dbName; set => this.dbName = value; }
        public string DbServer { get => this.dbServer; set => this.dbServer = value; }
        public string SistemaSeltemex { get => this.sistemaSeltemex; set => this.sistemaSeltemex = value; }
        public string SucursalSeltemex { get => this.sucursalSeltemex; set => this.sucursalSeltemex = value; }
    }
}
