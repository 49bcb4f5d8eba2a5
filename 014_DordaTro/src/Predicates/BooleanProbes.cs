using Items;

namespace Predicates
{
    /// <summary>
    /// A directive line of the script (#define, #if, #include …), whose text the directive parser
    /// evaluates.
    /// </summary>
    internal class BooleanProbes : IndexedItem
    {
        private readonly string text;

        public BooleanProbes(string text, int index) : base(index)
        {
            this.text = text;
        }

        public string Text
        {
            get { return this.text; }
        }
    }
}
