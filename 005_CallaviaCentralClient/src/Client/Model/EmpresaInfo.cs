namespace Callavia.Central.Client.Model
{
    /// <summary>
    /// Vínculo de una empresa de Tango con un actor (sucursal) de la central, tal como se guarda
    /// en AppConfig.
    /// </summary>
    public class EmpresaInfo
    {
        public int IdEmpresa { get; set; }
        public int IdCentral { get; set; }
        public int NroSucursal { get; set; }
        /// <summary>Número de llave (HL) del sistema Tango de la empresa.</summary>
        public string LlaveSucursal { get; set; }
        public string NombreEmpresa { get; set; }
        public string NombreSucursal { get; set; }
        public string NombreCentral { get; set; }
        public string Servidor { get; set; }
        public string DbName { get; set; }
        public string Estado { get; set; }
        public bool Habilitada { get; set; }

        public string GetBasicInfo()
        {
            return $"Empresa {IdEmpresa} '{NombreEmpresa}' (HL {LlaveSucursal}, {Servidor}/{DbName}) => " +
                $"central {IdCentral} '{NombreCentral}', sucursal {NroSucursal} '{NombreSucursal}', estado {Estado}";
        }
    }
}
