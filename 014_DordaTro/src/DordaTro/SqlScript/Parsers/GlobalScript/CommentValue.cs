using Items;

namespace DordaTro.SqlScript.Parsers.GlobalScript
{
    /// <summary>
    /// A piece of the script text (a block or line comment) and the offset where it starts.
    /// </summary>
    internal class CommentValue : IndexedItem
    {
        private readonly string text;

        public CommentValue(string text, int index) : base(index)
        {
            this.text = text;
        }

        public string Text
        {
            get { return this.text; }
        }
    }
}
