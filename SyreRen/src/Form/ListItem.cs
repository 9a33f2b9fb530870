/*
 * Holds a value and display-text pair; ToString returns Text, so list controls show it.
 */
namespace SyreRen.Form
{
    public class ListItem
    {
        public ListItem(string value, string text)
        {
            Value = value;
            Text = text;
        }

        public string Value { get; set; }

        public string Text { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
