using System.Configuration;
using Quaberio.Platform.Configuration;

namespace Callavia.Central.Client.Configuration
{
    /// <summary>
    /// Sección tangoSystems del App.config: un elemento por sistema Tango (id = número de llave).
    /// </summary>
    public class TangoSystemsSection : ConfigurationSection
    {
        [ConfigurationProperty("", IsDefaultCollection = true)]
        public AxConfigCollection<TangoSystemElement> Sistemas
        {
            get { return (AxConfigCollection<TangoSystemElement>)this[""]; }
        }
    }

    /// <summary>
    /// Sistema Tango: directorios del servidor y del cliente y el usuario con el que se ingresa.
    /// </summary>
    public class TangoSystemElement : AxConfigElement
    {
        [ConfigurationProperty("serverDirectory", IsRequired = true)]
        public string ServerDirectory => (string)this["serverDirectory"];

        [ConfigurationProperty("clientDirectory")]
        public string ClientDirectory => (string)this["clientDirectory"];

        [ConfigurationProperty("user", IsRequired = true)]
        public string User => (string)this["user"];

        [ConfigurationProperty("password")]
        public string Password => (string)this["password"];

        [ConfigurationProperty("terminal")]
        public string Terminal => (string)this["terminal"];
    }
}
