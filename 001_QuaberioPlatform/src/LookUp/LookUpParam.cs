/*
 * Paging request for a lookup: a search value plus skip and take counts, defaulting to an empty
 * value, skip 0 and take 20.
 */
namespace Quaberio.Platform.LookUp
{
    public class LookUpParam : ILookUpParam
    {
        private string _value;
        private bool _valueIsKey;
        private int _skip;
        private int _take;

        public LookUpParam() : this("", 0, 20)
        { }

        public LookUpParam(string value, int skip, int take)
        {
            Value = value;
            IsKeyValue = false;
            Skip = skip;
            // Only the constructor corrects take: 0 or less becomes 20, so ("x", 40, 0) gives Take
            // 20, while the Take setter stores any value.
            Take = (take <= 0) ? 20 : take;
        }

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public bool IsKeyValue
        {
            get { return _valueIsKey; }
            set { _valueIsKey = value; }
        }

        public int Skip
        {
            get { return _skip; }
            set { _skip = value; }
        }

        public int Take
        {
            get { return _take; }
            set { _take = value; }
        }
    }
}
