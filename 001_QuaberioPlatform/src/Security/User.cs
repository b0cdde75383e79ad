using System;

namespace Quaberio.Platform.Security
{
    /// <summary>
    /// Marked serializable so it can go through formatters that require the attribute. ID is typed
    /// as object, so any key type fits.
    /// </summary>
    [Serializable]
    public class User : IUser
    {
        public User()
        {
        }
        /// <summary>
        /// Identificador del usuario
        /// </summary>
        public Object ID { get; set; }
        /// <summary>
        /// Nombre del usuario
        /// </summary>
        public String Name { get; set; }
        /// <summary>
        /// Descripción corta
        /// </summary>
        public String Description { get; set; }
    }
}
