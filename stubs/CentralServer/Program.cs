// Stand-in for the central web (not available here): an HttpListener on 127.0.0.1 answering the
// JSON calls of the client library inside 002's APIResponse envelope. Actors and application
// versions come from a JSON file; links and packages live in memory.
// Usage: CentralServer.exe <port> <actors.json>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using Quaberio.Platform;
using Quaberio.TangoCloud.Model.Api;

namespace CentralServer
{
    public static class Program
    {
        private static JObject datos;
        private static readonly Dictionary<string, JObject> vinculos = new Dictionary<string, JObject>();
        private static readonly List<JObject> paquetes = new List<JObject>();

        public static void Main(string[] args)
        {
            datos = JObject.Parse(File.ReadAllText(args[1]));
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{args[0]}/api/");
            listener.Start();
            Console.WriteLine($"Central escuchando en http://127.0.0.1:{args[0]}/api/");
            while (true)
            {
                var context = listener.GetContext();
                var metodo = context.Request.Url.AbsolutePath.Substring("/api/".Length);
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                APIResponse respuesta;
                try
                {
                    respuesta = Atender(metodo, AxJson.Deserialize<JToken>(body) as JObject ?? new JObject());
                }
                catch (Exception ex)
                {
                    respuesta = APIResponse.Error(ex.Message);
                }
                Console.WriteLine($"{metodo} {body} => {respuesta.Status} {respuesta.Message}");
                var bytes = Encoding.UTF8.GetBytes(AxJson.Serialize(respuesta));
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private static APIResponse Atender(string metodo, JObject pedido)
        {
            var clave = $"{pedido["IdCentral"]}/{pedido["NroSucursal"]}";
            switch (metodo)
            {
                case "ping":
                    return APIResponse.OK(true, "");
                case "actores":
                    return APIResponse.OK(Actores().Where(x => (string)x["HlNumber"] == (string)pedido["HlNumber"])
                        .Select(x => new { IdCentral = (int)x["IdCentral"], NroSucursal = (int)x["NroSucursal"], NombreActor = (string)x["NombreActor"], NombreCentral = (string)x["NombreCentral"] }).ToList(), "");
                case "actor/estado":
                    return vinculos.TryGetValue(clave, out var vinculo)
                        ? APIResponse.OK(new { IdEstado = 2, Empresa = vinculo["Empresa"], Servidor = vinculo["Servidor"], Base = vinculo["Base"] }, "")
                        : APIResponse.OK(new { IdEstado = 1 }, "");
                case "vincular":
                    Actor(clave);
                    pedido["Confirmado"] = false;
                    vinculos[clave] = pedido;
                    return APIResponse.OK(true, "");
                case "actor/accion":
                    if (!vinculos.TryGetValue(clave, out vinculo))
                    {
                        return APIResponse.Error($"El actor {clave} no está vinculado");
                    }
                    var accion = (bool)vinculo["Confirmado"] ? AccionActor((string)Actor(clave)["Accion"]) : 1;
                    // Un actor transfiere salvo que el archivo de actores diga "Transfiere": false.
                    return APIResponse.OK(new { AccionActor = accion, Transfiere = (bool?)Actor(clave)["Transfiere"] ?? true }, "");
                case "actualizar":
                    Vinculo(clave)["Confirmado"] = true;
                    return APIResponse.OK(true, "");
                case "desvincular":
                    Vinculo(clave);
                    vinculos.Remove(clave);
                    if ((string)Actor(clave)["Accion"] == "ForzarDesvincular")
                    {
                        Actor(clave).Remove("Accion");
                    }
                    return APIResponse.OK(true, "");
                case "update":
                    var version = (string)datos["Versiones"]?[(string)pedido["IdGuid"]];
                    var nueva = version != null && new Version(version) > new Version((string)pedido["VersionClient"]);
                    return APIResponse.OK(new InfoUpdateResponse
                    {
                        NeedToUpdate = nueva,
                        Message = nueva ? $"Hay una nueva versión {version}. ¿Desea instalarla?" : "",
                        InstallUrl = nueva ? $"instalar/{pedido["IdGuid"]}/{version}" : null
                    }, "");
                case "paquetes/subir":
                    Actor(clave);
                    pedido["IdPaquete"] = paquetes.Count + 1;
                    pedido["Entregado"] = new JArray();
                    paquetes.Add(pedido);
                    return APIResponse.OK(new { IdPaquete = (int)pedido["IdPaquete"], IdCentral = (int)pedido["IdCentral"], NroSucursal = (int)pedido["NroSucursal"], Name = (string)pedido["Name"] }, "");
                case "paquetes/tomado":
                    return APIResponse.OK(paquetes.Any(x => (int)x["IdPaquete"] == (int)pedido["IdPaquete"] && ((JArray)x["Entregado"]).Any()), "");
                case "paquetes/bajar":
                    var nroSucursal = (int)pedido["NroSucursal"];
                    var bajados = paquetes.Where(x => (int)x["IdCentral"] == (int)pedido["IdCentral"] && (int)x["NroSucursal"] != nroSucursal
                        && !((JArray)x["Entregado"]).Any(s => (int)s == nroSucursal)).Take((int)pedido["Maximo"]).ToList();
                    bajados.ForEach(x => ((JArray)x["Entregado"]).Add(nroSucursal));
                    return APIResponse.OK(bajados.Select(x => new { IdPaquete = (int)x["IdPaquete"], IdCentral = (int)x["IdCentral"], NroSucursal = (int)x["NroSucursal"], Name = (string)x["Name"], Contenido = (string)x["Contenido"],
                        TipoTarea = (string)x["TipoTarea"], Operacion = (string)x["Operacion"], PedidoPaquete = (string)x["PedidoPaquete"] }).ToList(), "");
                default:
                    return APIResponse.Error($"Método desconocido: {metodo}");
            }
        }

        private static IEnumerable<JObject> Actores() => datos["Actores"].Cast<JObject>();

        private static JObject Actor(string clave)
        {
            return Actores().FirstOrDefault(x => $"{x["IdCentral"]}/{x["NroSucursal"]}" == clave) ?? throw new Exception($"No existe el actor {clave}");
        }

        private static JObject Vinculo(string clave)
        {
            return vinculos.TryGetValue(clave, out var vinculo) ? vinculo : throw new Exception($"El actor {clave} no está vinculado");
        }

        /// <summary>
        /// Valor de AccionActorEnum del cliente para el nombre del archivo; 0 = ninguna.
        /// </summary>
        private static int AccionActor(string accion)
        {
            return Math.Max(0, Array.IndexOf(new[] { null, "VincularNuevo", "ForzarDesvincular", "SoloTransfiere" }, accion));
        }
    }
}
