using Callavia.Central.Client.Commons.Exceptions;
using Quaberio.Platform;
using Quaberio.TangoCloud.Model.Api;

namespace Callavia.Central.Client.Commons.Util.Serializer
{
    public static class ApiSerializer
    {
        /// <summary>
        /// Lee la respuesta de la central: el dato como T, o CentralException si no fue exitosa.
        /// </summary>
        public static T Leer<T>(string json)
        {
            var response = AxJson.Deserialize<APIResponse>(json);
            if (response == null || !response.isOk)
            {
                throw new CentralException(response?.Message ?? "La central no respondió");
            }
            return AxJson.Deserialize<T>(AxJson.Serialize(response.Data));
        }
    }
}
