using System;
using System.Globalization;

namespace Quaberio.Platform.LookUp
{
    public class FilterField : IFilterField
    {
        private string _fieldName;
        private string _condition;
        private object _value;

        public FilterField()
        { 
        }

        public string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value; }
        }

        public string Condition
        {
            get { return _condition; }
            set { _condition = value; }
        }

        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// Builds a "field condition value" fragment with a trailing space, or null when Value is
        /// null. Strings are quoted and single quotes are doubled, so O'Neil becomes 'O''Neil'.
        /// Dates are quoted as yyyy-MM-ddTHH:mm:ss and other values are written in the invariant
        /// culture, so 1,5 under a comma culture still becomes 1.5.
        /// </summary>
        public object Filter
        {
            get
            {
                if (Value == null)
                    return null;
                else if (Value is string)
                    return string.Format("{0} {1} '{2}' ", this.FieldName, this.Condition, ((string)Value).Replace("'", "''"));
                else if (Value is DateTime)
                    return string.Format(CultureInfo.InvariantCulture, "{0} {1} '{2:yyyy-MM-ddTHH:mm:ss}' ", this.FieldName, this.Condition, Value);
                else
                    return string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} ", this.FieldName, this.Condition, Value);
            }
        }
    }

    /// <summary>
    /// Its Value is filled from RefIdValue through LookUpFilter.OnGetValue each time the owning
    /// filter's Filter is read.
    /// </summary>
    public class FilterFieldDynamic : FilterField, IFilterFieldDynamic
    {
        private object _refIdValue;

        public FilterFieldDynamic()
        { 
        }

        public object RefIdValue
        {
            get { return _refIdValue; }
            set { _refIdValue = value; }
        }
    }
}
