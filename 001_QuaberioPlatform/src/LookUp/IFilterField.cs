/*
 * Declares the lookup contracts. An ILookUp names its text and value fields, value type, display
 * columns and format, and resolves data through Lookup, whose ILookUpParam carries a value, a key
 * flag and Skip and Take for paging. An ILookUpFilter holds a list of IFilterField entries and an
 * expression, and exposes the OnGetValue event.
 */
namespace Quaberio.Platform.LookUp
{
    /// <summary>
    /// Handlers take a reference id as object and return an object value, which lets OnGetValue
    /// subscribers supply values at filter time.
    /// </summary>
    public delegate object EventGetValue(object refId);

    public interface IFilterField
    {
        string FieldName { get; set; }
        string Condition { get; set; }
        object Value { get; set; }
        object Filter { get; }
    }

    public interface IFilterFieldDynamic : IFilterField
    {
        object RefIdValue { get; set; }
    }

    public interface ILookUp
    {
        string Id { get; set; }
        string TextField { get; set; }
        string ValueField { get; set; }
        global::System.Type ValueType { get; set; }

        global::System.Collections.Generic.IList<ILookUpColumn> Columns { get; set; }
        string DisplayFormat { get; set; }

        object Lookup(object data, ILookUpParam param);
    }

    public interface ILookUpColumn
    {
        string FieldName { get; set; }
        string Caption { get; set; }
        bool Visible { get; set; }
    }

    public interface ILookUpFilter
    {
        global::System.Collections.Generic.IList<IFilterField> FilterFields { get; }
        string Expression { get; set; }
        object Filter { get; }

        event EventGetValue OnGetValue;
    }

    public interface ILookUpParam
    {
        string Value { get; set; }
        bool IsKeyValue { get; set; }
        int Skip { get; set; }
        int Take { get; set; }
    }

    public interface ILookUpProvider
    {
        /// <summary>
        /// Returns the ILookUp registered under the given name.
        /// </summary>
        ILookUp GetLookUp(string name);
    }
}
