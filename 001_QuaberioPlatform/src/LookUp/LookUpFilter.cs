/*
 * Builds a filter string from the Expression template. Reading Filter walks FilterFields in list
 * order and replaces #valueN# with the fragment of the field at position N. Reordering the fields
 * therefore changes which placeholder each one fills.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Quaberio.Platform.LookUp
{
    public abstract class LookUpFilter : ILookUpFilter
    {
        protected IList<IFilterField> filterFields;

        public event EventGetValue OnGetValue;

        public LookUpFilter()
        {
            this.filterFields   = new List<IFilterField>();
        }

        public IList<IFilterField> FilterFields
        {
            get { return this.filterFields; }
        }


        public string Expression { get; set; }

        public object Filter
        {
            get
            {
                string expression = Expression;
                string replaceTag = "#value{0}#";
                string replace    = string.Empty;

                try
                {
                    int pos = 0;
                    foreach (IFilterField filter in this.filterFields)
                    {
                        // Reading Filter overwrites Value on dynamic fields with the handler's
                        // result; with no handler, their current Value is used.
                        if (filter is IFilterFieldDynamic)
                        {
                            // Get value
                            if (this.OnGetValue != null)
                                filter.Value = this.OnGetValue(((IFilterFieldDynamic)filter).RefIdValue);
                        }

                        replace    = string.Format(replaceTag, pos);
                        // A null fragment becomes an empty string and removes the placeholder. For
                        // example, "#value0#AND #value1#" with Name = "Ana" and Age > 30 gives
                        // "Name = 'Ana' AND Age > 30 ".
                        expression = expression.Replace(replace, Convert.ToString(filter.Filter));
                        pos ++;
                    }
                }
                catch
                {
                    // Any exception, such as a null Expression with at least one field or a
                    // throwing handler, makes Filter null.
                    expression = null;
                }

                return expression;
            }
        }
    }
}
