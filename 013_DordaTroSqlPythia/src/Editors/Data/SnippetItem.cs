using System;

namespace DordaTro.SqlPythia.Editors.Data
{
    public partial class SnippetItem
    {
        /// <summary>
        /// Each new snippet gets its own UniqueID, the key of the XML store; loading overwrites it
        /// with the stored one.
        /// </summary>
        public SnippetItem()
        {
            _UniqueID = Guid.NewGuid();
            _ImageIndex = -1;
        }

        public SnippetItem(string name, string description, string type, string text)
            : this()
        {
            _Name = name;
            _Description = description;
            _Type = type;
            _Text = text;
        }
    }
}
