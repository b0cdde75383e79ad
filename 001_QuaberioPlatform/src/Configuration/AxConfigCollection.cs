/*
 * Holds configuration elements of type T, creating each one with new T() and keying it by its Id.
 */
using System.Configuration;

namespace Quaberio.Platform.Configuration
{
    public class AxConfigCollection<T> : ConfigurationElementCollection where T : AxConfigElement, new()
    {
        public T this[string id]
        {
            // BaseGet yields null for an unknown id, so this indexer returns null rather than
            // throwing.
            get { return (T)BaseGet(id); }
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new T();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((T)element).Id;
        }
    }
}
