/*
 * Combines the readable properties of two objects into one ExpandoObject, returned as a plain
 * object.
 */
using System.Collections.Generic;
using System.Dynamic;

namespace Quaberio.Platform.Dynamic
{
    public static class DynamicHelper
    {
        public static object Merge(object item, object anotherItem)
        {
            IDictionary<string, object> result = new ExpandoObject();
            result.AddProperties(item);
            // Added second, so its value wins on a shared name: {A=1,B=2} merged with {B=3} gives
            // A=1, B=3.
            result.AddProperties(anotherItem);
            return result;
        }

        private static void AddProperties(this IDictionary<string, object> dictionary, object item)
        {
            // A null item throws here on GetType.
            foreach (var property in item.GetType().GetProperties())
            {
                if (property.CanRead)
                {
                    dictionary[property.Name] = property.GetValue(item, null);
                }
            }
        }
    }
}
