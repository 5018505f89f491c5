/*
 * Holds one combo box entry as two freely settable strings: a stored value and the text shown to
 * the user.
 */
namespace UI.WPFComponents
{
    public class CComboxItem
    {
        private string _itemValue;
        private string _itemText;

        public string ItemValue
        {
            get { return _itemValue; }
            set { _itemValue = value; }
        }

        public string ItemText
        {
            get { return _itemText; }
            set { _itemText = value; }
        }

    }
}
