using System;
using System.Reflection;
using UpdateClient;

namespace Callavia.Central.Client
{
    public static class UpdaterHelper
    {
        /// <summary>
        /// Cliente del actualizador para la aplicación id, con la versión del programa en curso.
        /// </summary>
        public static UpdaterApi CreateUpdaterClient(Guid id)
        {
            var assembly = Assembly.GetEntryAssembly() ?? typeof(UpdaterHelper).Assembly;
            return new UpdaterApi(CentralApi.Url + "update", id, assembly.GetName().Version.ToString());
        }
    }
}
