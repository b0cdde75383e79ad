/*
 * Posts a JSON body to the central at the base URL plus the method name and hands the response
 * text to ApiSerializer.Leer, which throws when the central reports failure.
 */
using System.Net;
using System.Text;
using Callavia.Central.Client.Commons.Util.Serializer;
using Quaberio.Platform;
using Quaberio.Platform.Configuration;

namespace Callavia.Central.Client
{
    /// <summary>
    /// Llamadas JSON a la central (setting CentralUrl).
    /// </summary>
    internal static class CentralApi
    {
        public static string Url => HelperAppSettings.GetValue("CentralUrl").TrimEnd('/') + "/";

        public static T Enviar<T>(string metodo, object datos)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                return ApiSerializer.Leer<T>(client.UploadString(Url + metodo, AxJson.Serialize(datos)));
            }
        }
    }
}
