namespace MP3JoinerExpert
{
    /// <summary>
    /// Pairs a display string with an integer; both start as null and zero until set.
    /// </summary>
    public class ComboBoxItemTextValue
    {
        private string m_text;

        public string Text
        {
            get { return m_text; }
            set { m_text = value; }
        }
        private int m_value;

        public int Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        /// <summary>
        /// Items rendered through ToString show Text, not Value, and yield null if Text was never
        /// set.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }
}
