/*
 * Describes a lookup column by field name and caption, and starts it out visible.
 */
namespace Quaberio.Platform.LookUp
{
    public class ColumnInfo : ILookUpColumn
    {
        private string _fieldName;
        private string _caption;
        private bool _visible;

        public ColumnInfo()
        {
            // Set explicitly because a bool field would otherwise start false and hide any column
            // whose Visible is never assigned.
            this.Visible = true;
        }

        public string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value; }
        }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }
    }
}
