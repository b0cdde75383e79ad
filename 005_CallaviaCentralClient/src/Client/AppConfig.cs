using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Callavia.Central.Client.Model;
using Quaberio.Platform.Configuration;
using Quaberio.Platform.Xml;

namespace Callavia.Central.Client
{
    /// <summary>
    /// Configuración compartida por la aplicación de escritorio y el servicio: la pausa y los
    /// vínculos de empresas. Se guarda en el archivo que nombra el setting AppConfigFile.
    /// </summary>
    public class AppConfig
    {
        private static readonly object bloqueo = new object();

        public bool IsPaused { get; set; }

        [XmlArray("Vinculos")]
        public List<EmpresaInfo> Empresas { get; set; } = new List<EmpresaInfo>();

        private static string Archivo => HelperAppSettings.GetValue("AppConfigFile");

        /// <summary>
        /// Lee el archivo; si todavía no existe, la configuración queda vacía.
        /// </summary>
        public void Reload()
        {
            lock (bloqueo)
            {
                var leida = File.Exists(Archivo)
                    ? Serializer.Deserialize<AppConfig>(File.ReadAllText(Archivo, Encoding.UTF8), Encoding.UTF8)
                    : new AppConfig();
                IsPaused = leida.IsPaused;
                Empresas = leida.Empresas;
            }
        }

        public void SaveChanges()
        {
            lock (bloqueo)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(Archivo)));
                File.WriteAllText(Archivo, Serializer.Serialize(this, Encoding.UTF8), Encoding.UTF8);
            }
        }

        /// <summary>
        /// Copia de los vínculos: todos, o solo los habilitados.
        /// </summary>
        public IList<EmpresaInfo> Links(bool todas)
        {
            lock (bloqueo)
            {
                return Empresas.Where(x => todas || x.Habilitada).ToList();
            }
        }

        public IEnumerable<EmpresaInfo> GetItemsByKeyEmpresa(string hlNumber, int companyId)
        {
            return Links(true).Where(x => x.LlaveSucursal == hlNumber && x.IdEmpresa == companyId).ToList();
        }

        /// <summary>
        /// Agrega el vínculo sobre lo que está guardado, para no pisar cambios del otro programa; un
        /// vínculo de la misma empresa con el mismo actor reemplaza al que ya estaba.
        /// </summary>
        internal void Agregar(EmpresaInfo empresaInfo)
        {
            lock (bloqueo)
            {
                Reload();
                Empresas.RemoveAll(x => x.LlaveSucursal == empresaInfo.LlaveSucursal && x.IdEmpresa == empresaInfo.IdEmpresa
                    && x.IdCentral == empresaInfo.IdCentral && x.NroSucursal == empresaInfo.NroSucursal);
                Empresas.Add(empresaInfo);
                SaveChanges();
            }
        }

        internal void Quitar(EmpresaInfo empresaInfo)
        {
            lock (bloqueo)
            {
                Reload();
                Empresas.RemoveAll(x => x.IdCentral == empresaInfo.IdCentral && x.NroSucursal == empresaInfo.NroSucursal);
                SaveChanges();
            }
        }
    }
}
