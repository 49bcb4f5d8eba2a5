using Items;

namespace DordaTro.SqlScript.Parsers.GlobalScript
{
    /// <summary>
    /// A piece of the script text (SQL text, strings or white space) and the offset where it starts.
    /// </summary>
    internal class TextValue : IndexedItem
    {
        private readonly string text;

        public TextValue(string text, int index) : base(index)
        {
            this.text = text;
        }

        public string Text
        {
            get { return this.text; }
        }
    }
}
