using System.Runtime.CompilerServices;

namespace Quaberio.Platform
{
    /// <summary>
    /// Configuración extra para serialización y deserealización de JSON. 
    /// </summary>
    public class AxJsonSettings
    {
        /// <summary>
        /// Indica si se realiza una validación sobre el parámetro de entrada, si es nulo o sin valor no realiza el deserealize.
        /// </summary>
        public bool CheckInputParamIsNull { get; set; }
    }
}
