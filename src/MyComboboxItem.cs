/*
 * Pairs a display string with a stored value, so a ComboBox shows Text while code reads Value.
 */
namespace POS_Payment_System
{
    // Helper class for ComboBox items
    public class MyComboboxItem
    {
        public string Text { get; set; }
        public object Value { get; set; }

        public MyComboboxItem(string value, string text)
        {
            Value = value;
            Text = text;
        }

        /// <summary>
        /// Without a DisplayMember, ComboBox shows items through ToString.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }
}
