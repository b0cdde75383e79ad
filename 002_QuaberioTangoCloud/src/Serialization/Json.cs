using System;
using System.Web.Script.Serialization;
using Quaberio.TangoCloud.Model.Api;

namespace Quaberio.TangoCloud.Serialization
{
    [Obsolete("Utilizar JsonSerializer de Quaberio.Web.dll")]

    public class Json
    {
        public Json()
        {
        }

        /// <summary>
        /// Builds a new serializer on every access, so no instance is shared between callers or
        /// threads.
        /// </summary>
        protected static JavaScriptSerializer JSSerializer
        {
            get
            {
                return new JavaScriptSerializer();
            }

        }

        /// <summary>
        /// Convierte un objeto en un string con la serialización json
        /// </summary>
        /// <param name="obj">objeto a serializar</param>
        /// <returns>string que contiene el JSON</returns>
        public static string Serialize(object obj)
        {
            return JSSerializer.Serialize(obj);
        }

        /// <summary>
        /// Convierte un string que contiene un JSON en un objeto del tipo indicado.
        /// </summary>
        /// <typeparam name="T">Debe ser el tipo del objeto contenido dentro del JSON</typeparam>
        /// <param name="input">Texto con el JSON</param>
        /// <returns>El objeto deserializado.</returns>
        public static T Deserialize<T>(string input)
            where T : class
        {
            // A null or empty input yields null rather than an exception; any other parse failure
            // becomes an ArgumentException.
            try
            {
                if (!String.IsNullOrEmpty(input))
                {
                    
                    return (T)JSSerializer.Deserialize(input, typeof(T));
                }
                else
                {
                    return null;    
                }
                                
            }
            catch (MissingMethodException ex)
            {
                throw ex;
            }
            catch
            {
                throw new ArgumentException("El parámetro es inválido. Verifique JSON, Xml o Texto plano.");
            }
        }
    }
}
