namespace WinUI.Types
{
    /// <summary>
    /// An entry of a combo box: the text it shows and the value it stands for. The "not selected"
    /// entry has no value.
    /// </summary>
    public class ListItem
    {
        public ListItem(string text, object value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; private set; }

        public object Value { get; private set; }

        public static ListItem CreateNotSelected()
        {
            return new ListItem(Translation.Common_Selection_NotSelected, null);
        }

        public static bool IsNotSelected(ListItem item)
        {
            return item.Value == null;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
