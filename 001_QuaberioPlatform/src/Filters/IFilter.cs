/*
 * Collects values per field name and applies them to a query object that Filter takes and returns.
 */
using System;
using System.Collections.Generic;

namespace Quaberio.Platform.Filters
{
    public interface IFilter
    {
        IList<string> Fields { get; }
        void AddValue(string fieldName, object value);
        void RemoveValue(string fieldName);
        void ClearFilter();
        Object Filter(Object query);
    }
}
