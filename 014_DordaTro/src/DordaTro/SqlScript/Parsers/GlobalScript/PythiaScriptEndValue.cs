using Items;

namespace DordaTro.SqlScript.Parsers.GlobalScript
{
    /// <summary>
    /// The end (#&gt;) of an embedded block of Pythia script commands.
    /// </summary>
    internal class PythiaScriptEndValue : IndexedItem
    {
        public PythiaScriptEndValue(int index) : base(index)
        {
        }
    }
}
