using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Callavia.Central.Client.Configuration;
using Callavia.Central.Client.Model;
using Callavia.Central.Client.ModelDb;
using Callavia.Central.Enum;
using Quaberio.Platform;

namespace Callavia.Central.Client
{
    /// <summary>
    /// Intercambio de paquetes entre la empresa, la central y la consola de Tango.
    /// </summary>
    public partial class Manager
    {
        /// <summary>
        /// Genera paquetes de las UDE pendientes, hasta UdePerCycle por ciclo.
        /// </summary>
        public void TaskGenerateData(TangoXmlParams xmlParams)
        {
            foreach (var idUde in Empresa.TnUde.Pendientes(ServiceAppSettings.UdePerCycle))
            {
                Notify($"UDE {idUde} => paquete {Empresa.GenerateDataForUde(idUde, xmlParams)}");
            }
        }

        /// <summary>
        /// Guarda el archivo como un paquete pendiente de subir.
        /// </summary>
        public void ImportFileToDebug(string fileName, TangoXmlParams xmlParams)
        {
            int id = Empresa.TnPaquete.Insertar(Path.GetFileName(fileName), StatusCodeEnum.Pending, GetEmpresaNroSucursal(),
                TablaTnPaquete.AccionEnvio, "Importado", null, null, File.ReadAllText(fileName), null);
            Notify($"Archivo {fileName} importado como paquete {id} (HL {xmlParams.HlNumber})");
        }

        /// <summary>
        /// Sube los paquetes pendientes (hasta UploadsPerCycle) y pasa a Status los enviados que
        /// otra sucursal ya tomó.
        /// </summary>
        public void TaskUploadToStorage(TangoXmlParams xmlParams)
        {
            foreach (var paquete in Empresa.TnPaquete.PorEstado(StatusCodeEnum.Pending, ServiceAppSettings.UploadsPerCycle))
            {
                UploadFileForDebug(paquete);
            }
            foreach (var paquete in Empresa.TnPaquete.PorEstado(StatusCodeEnum.Sent, ServiceAppSettings.UploadsPerCycle))
            {
                var recibo = AxJson.Deserialize<PaqueteCentral>(Empresa.TnPaquete.Leer(paquete.Id, "DataOutput"));
                if (CentralApi.Enviar<bool>("paquetes/tomado", new { recibo.IdPaquete }))
                {
                    Empresa.TnPaquete.CambiarEstado(paquete.Id, StatusCodeEnum.Status, $"Tomado por otra sucursal (central {recibo.IdPaquete})");
                    Notify($"Paquete {paquete.Name} tomado por otra sucursal");
                }
            }
        }

        /// <summary>
        /// Sube el paquete a la central; el recibo queda en DataOutput.
        /// </summary>
        public void UploadFileForDebug(TnPaquete paquete)
        {
            var recibo = CentralApi.Enviar<PaqueteCentral>("paquetes/subir", new PaqueteCentral
            {
                IdCentral = Vinculo.IdCentral,
                NroSucursal = Vinculo.NroSucursal,
                Name = paquete.Name,
                Contenido = Empresa.TnPaquete.Leer(paquete.Id, "DataInput"),
                TipoTarea = Empresa.TnPaquete.Leer(paquete.Id, "TipoTarea"),
                Operacion = Empresa.TnPaquete.Leer(paquete.Id, "Operacion"),
                PedidoPaquete = Empresa.TnPaquete.Leer(paquete.Id, "PedidoPaquete")
            });
            Empresa.TnPaquete.CambiarEstado(paquete.Id, StatusCodeEnum.Sent, $"Subido a la central como {recibo.IdPaquete}", AxJson.Serialize(recibo));
            Notify($"Paquete {paquete.Name} subido a la central ({recibo.IdPaquete})");
        }

        /// <summary>
        /// Baja de la central los paquetes de las otras sucursales (hasta DownloadsPerCycle), los
        /// deja en XML_In a través de TempDownloadPath y avisa al manejador de mantenimiento.
        /// </summary>
        public void TaskDownloadFromStorage(TangoXmlParams xmlParams)
        {
            var paquetes = CentralApi.Enviar<List<PaqueteCentral>>("paquetes/bajar",
                new { Vinculo.IdCentral, Vinculo.NroSucursal, Maximo = ServiceAppSettings.DownloadsPerCycle });
            foreach (var paquete in paquetes)
            {
                var temporal = Path.Combine(ServiceAppSettings.TempDownloadPath, paquete.Name);
                Directory.CreateDirectory(ServiceAppSettings.TempDownloadPath);
                Directory.CreateDirectory(xmlParams.XmlInPath);
                File.WriteAllText(temporal, paquete.Contenido);
                File.Copy(temporal, Path.Combine(xmlParams.XmlInPath, paquete.Name), true);
                File.Delete(temporal);
                var contenido = paquete.Contenido;
                paquete.Contenido = null;
                Empresa.TnPaquete.Insertar(paquete.Name, StatusCodeEnum.Received, paquete.NroSucursal, TablaTnPaquete.AccionRecepcion,
                    paquete.TipoTarea, paquete.Operacion, paquete.PedidoPaquete, contenido, AxJson.Serialize(paquete));
                Notify($"Paquete {paquete.Name} recibido de la sucursal {paquete.NroSucursal}");
            }
            if (paquetes.Any())
            {
                Default.maintenanceHandler?.Invoke(Vinculo);
            }
        }

        /// <summary>
        /// Ejecuta la consola de Tango (AppConsoleName) del directorio del servidor y espera que
        /// termine.
        /// </summary>
        public void TaskCallAppConsole(string serverDirectory)
        {
            var consola = Path.Combine(serverDirectory, ServiceAppSettings.AppConsoleName);
            if (!File.Exists(consola))
            {
                Notify($"No existe la consola {consola}");
                return;
            }
            // Ruta completa: con un directorio relativo, mono busca el programa desde WorkingDirectory.
            using (var proceso = Process.Start(new ProcessStartInfo(Path.GetFullPath(consola)) { WorkingDirectory = serverDirectory, UseShellExecute = false }))
            {
                proceso.WaitForExit();
                Notify($"Consola {consola} terminada con código {proceso.ExitCode}");
            }
        }

        /// <summary>
        /// Marca como procesados los paquetes recibidos cuyo archivo ya no está en XML_In.
        /// </summary>
        public void ChequearMantenimiento()
        {
            var xmlIn = AxConnectionManager.Get(Vinculo.LlaveSucursal).GetXmlParams().XmlInPath;
            foreach (var paquete in Empresa.TnPaquete.PorEstado(StatusCodeEnum.Received, int.MaxValue))
            {
                if (!File.Exists(Path.Combine(xmlIn, paquete.Name)))
                {
                    Empresa.TnPaquete.CambiarEstado(paquete.Id, StatusCodeEnum.Processed, "Procesado por la consola");
                    Notify($"Paquete {paquete.Name} procesado");
                }
            }
        }

        /// <summary>
        /// Mueve hasta HistoricPerCycle archivos de XML a HISTORICO.
        /// </summary>
        public void TaskToHistory()
        {
            var xmlParams = AxConnectionManager.Get(Vinculo.LlaveSucursal).GetXmlParams();
            if (!Directory.Exists(xmlParams.XmlPath))
            {
                return;
            }
            Directory.CreateDirectory(xmlParams.HistoricoPath);
            foreach (var archivo in Directory.GetFiles(xmlParams.XmlPath).OrderBy(File.GetLastWriteTime).Take(ServiceAppSettings.HistoricPerCycle))
            {
                var destino = Path.Combine(xmlParams.HistoricoPath, Path.GetFileName(archivo));
                File.Delete(destino);
                File.Move(archivo, destino);
                Notify($"Archivo {Path.GetFileName(archivo)} pasado al histórico");
            }
        }
    }
}
