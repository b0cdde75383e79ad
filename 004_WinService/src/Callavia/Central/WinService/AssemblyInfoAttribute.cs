using System;

namespace Callavia.Central.WinService
{
    /// <summary>
    ///     Atributo de ensamblado que recibe metadata de tipo cadena
    /// </summary>
    internal class AssemblyInfoAttribute : Attribute
    {
        /// <summary>
        ///     Constructor que toma en una cadena con el valor de la metadata
        /// </summary>
        /// <param name="str">Cadena a guardar</param>
        public AssemblyInfoAttribute(string str)
        {
        }
    }
}
