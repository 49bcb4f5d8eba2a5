/*
 * Defines two stored records: snippet banks, and the snippets that belong to them. Attributes map
 * each property to a storage column, and snippets are also mapped to XML nodes. A snippet refers
 * to its bank through BankID, the same column name that holds the bank's identity key. Both types
 * can be sorted: banks put one named "Default" first and then go by name, ignoring case, while
 * snippets go by name through StringLogicalComparer.
 */
using System;
using System.Xml.Serialization;
using DordaTro.Common;
using DordaTro.DataStorage;

namespace DordaTro.SqlPythia.Editors.Data
{
    [StorageTable("Snippets\\Banks")]
    public class SnippetBank : IComparable<SnippetBank>
    {
        /// <summary>
        /// Starts empty; the string constructor assigns it directly, without passing through the
        /// Name setter.
        /// </summary>
        string _Name = String.Empty;
        string _Description;
        /// <summary>
        /// Read and written only through GetLabel and SetLabel; both constructors set it to the
        /// initial name, so it keeps that name after Name changes.
        /// </summary>
        string _XmlName;

        [StorageColumn("BankID", Key = true, Identity = true)]
        public int ID
        {
            get;
            set;
        }
        [StorageColumn("Name")]
        public string Name
        {
            get { return _Name; }
            set { _Name = Common.Utils.NonNullString(value); }
        }
        [StorageColumn("Description")]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        /// <summary>
        /// -1 is declared as this column's null value.
        /// </summary>
        [StorageColumn("ImageIndex", NullValue=-1)]
        public int ImageIndex
        {
            get;
            set;
        }
        internal string GetLabel()
        {
            return _XmlName;
        }
        internal void SetLabel(string value)
        {
            _XmlName = value;
        }
        /// <summary>
        /// A row appended in the banks grid; the editor names it and creates its file.
        /// </summary>
        public SnippetBank() : this(string.Empty)
        {
        }
        public SnippetBank(string name)
        {
            _Name = name;
            _XmlName = name;
        }
        public override string ToString()
        {
            // Example: Name "Default" with Description "SQL" gives "Default (SQL)"; a null or
            // empty description gives just "Default".
            return string.IsNullOrEmpty(Description) ? Name : String.Format("{0} ({1})", Name, Description);
        }
        #region IComparable<SnippetBank> Members
        public int CompareTo(SnippetBank other)
        {
            // The same instance returns 0 here before the "Default" checks, which would otherwise
            // return -1 when a bank named Default is compared with itself.
            if ((object)this == (object)other) return 0;
            if (this == null) return -1;
            if (other == null) return 1;
            // Checked case-insensitively, so "default" compared with "Alpha" returns -1 and puts
            // the default bank first.
            if (String.Compare(this.Name, "Default", true) == 0) return -1;
            if (String.Compare(other.Name, "Default", true) == 0) return 1;
            // Other names compare ignoring case, so "alpha" and "Alpha" are equal.
            return String.Compare(this.Name, other.Name, true);
        }
        #endregion
    }
    [XmlStorageType(RootNodeName = "Storage", ListNodeName = "Snippets", ItemNodeName = "Snippet")]
    [StorageTable("Snippets\\Items")]
    public partial class SnippetItem : IComparable<SnippetItem>
    {
        int _ID;
        Guid _UniqueID;
        int _BankID;
        string _Name;
        string _Description;
        int _ImageIndex;
        string _Type;
        string _Text;

        [StorageColumn("SnippetID", Key = true, Identity = true)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// The XML store keys a snippet by this Guid, written as an attribute, while the table
        /// store keys it by ID.
        /// </summary>
        [XmlStorageProperty(Key = true, StoreAsAttribute = true)]
        public Guid UniqueID
        {
            get { return _UniqueID; }
            set { _UniqueID = value; }
        }
        [StorageColumn("BankID")]
        public int BankID
        {
            get { return _BankID; }
            set { _BankID = value; }
        }
        [StorageColumn("Name")]
        [XmlStorageProperty]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        [StorageColumn("Description")]
        [XmlStorageProperty]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        [StorageColumn("ImageIndex", NullValue = -1)]
        [XmlStorageProperty(DefaultValue = -1)]
        public int ImageIndex
        {
            get { return _ImageIndex; }
            set { _ImageIndex = value; }
        }
        [StorageColumn("Type")]
        [XmlStorageProperty]
        public string Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        [StorageColumn("Text")]
        [XmlStorageProperty]
        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }

        /// <summary>
        /// Both overloads forward to the four-string constructor and pass null for the arguments
        /// they leave out.
        /// </summary>
        public SnippetItem(string name)
            : this(name, (string)null, (string)null, (string)null)
        {
        }
        public SnippetItem(string name, string description)
            : this(name, description, (string)null, (string)null)
        {
        }
        #region IComparable<SnippetItem> Members
        public int CompareTo(SnippetItem other)
        {
            // A null other returns 1 and ranks after this item.
            if (!((this != null && other != null)))
                return 1;
            return StringLogicalComparer.Compare(this.Name, other.Name, true);
        }
        #endregion
        
    }
}
