/*
 * Base for configuration elements keyed by a required id attribute; AxConfigCollection uses Id as
 * each element's key.
 */
using System.Configuration;

namespace Quaberio.Platform.Configuration
{
    public abstract class AxConfigElement : ConfigurationElement
    {
        protected AxConfigElement()
        {

        }

        [ConfigurationProperty("id", IsRequired = true, IsKey = true)]
        public string Id
        {
            get { return (string)this["id"]; }
        }
    }
}
