// Stand-in for the Welmeren library (the maker's shared library): a text with an object behind it, for list boxes.
namespace Welmeren
{
    public class CTextItem
    {
        private readonly object _Data;

        public CTextItem(object p_Data, string p_Text)
        {
            _Data = p_Data;
            Text = p_Text;
        }

        public string Text { get; set; }

        public object Data
        {
            get { return _Data; }
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
