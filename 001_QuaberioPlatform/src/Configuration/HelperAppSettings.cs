/*
 * Reads a required appSettings value and fails with an exception when it is absent.
 */
using System;
using System.Configuration;

namespace Quaberio.Platform.Configuration
{
    public class HelperAppSettings
    {
        /// <summary>
        /// Obtiene valor de la configuración
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetValue(string key)
        {
            try
            {
                string valor = ConfigurationManager.AppSettings.Get(key);
                // A missing key yields null, and a blank value counts as missing; both throw here
                // with the key in the message.
                if (String.IsNullOrWhiteSpace(valor))
                    throw new Exception(string.Format("No se encuentra valor para la clave : '{0}'", key));
                return valor;
            }
            catch(Exception ex)
            {
                // Every failure, including the blank-value one just above, is rethrown with this
                // generic message; the key-specific message stays in InnerException.
                throw new Exception("No tiene instalada AstorController para usar este servicio ó no tiene configurado los valores de AstorController dentro del Web.Config o App.Config.", ex);
            }
        }
    }
}
