using Items;

namespace DordaTro.SqlScript.Parsers.GlobalScript
{
    /// <summary>
    /// The start (&lt;#) of an embedded block of Pythia script commands.
    /// </summary>
    internal class PythiaScriptStartValue : IndexedItem
    {
        public PythiaScriptStartValue(int index) : base(index)
        {
        }
    }
}
