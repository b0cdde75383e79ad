// Stand-in for the updater library: asks the central whether a newer version of the application
// exists. There is no installer here, so Update only logs the request.
using System;
using System.Net;
using System.Text;
using log4net;
using Quaberio.Platform;
using Quaberio.TangoCloud.Model.Api;

namespace UpdateClient
{
    public class UpdaterApi
    {
        private static readonly ILog log = LogManager.GetLogger("UpdateClient");

        private readonly string url;
        private readonly Guid idAplicacion;
        private InfoUpdateResponse respuesta;

        public UpdaterApi(string url, Guid idAplicacion, string productVersion)
        {
            this.url = url;
            this.idAplicacion = idAplicacion;
            ProductVersion = productVersion;
        }

        public string ProductVersion { get; }

        public bool NeedUpdate => Respuesta.NeedToUpdate;

        public string UpdateMessage => Respuesta.Message;

        public void Update(bool silent, bool restart)
        {
            log.Info($"Instalación de la actualización pedida para {idAplicacion} (silent={silent}, restart={restart}): {Respuesta.InstallUrl}");
        }

        private InfoUpdateResponse Respuesta
        {
            get
            {
                if (respuesta == null)
                {
                    using (var client = new WebClient { Encoding = Encoding.UTF8 })
                    {
                        client.Headers[HttpRequestHeader.ContentType] = "application/json";
                        var request = new InfoUpdateRequest { IdGuid = idAplicacion, VersionClient = ProductVersion };
                        var response = AxJson.Deserialize<APIResponse>(client.UploadString(url, AxJson.Serialize(request)));
                        if (!response.isOk)
                        {
                            throw new Exception(response.Message);
                        }
                        respuesta = AxJson.Deserialize<InfoUpdateResponse>(AxJson.Serialize(response.Data));
                    }
                }
                return respuesta;
            }
        }
    }
}
