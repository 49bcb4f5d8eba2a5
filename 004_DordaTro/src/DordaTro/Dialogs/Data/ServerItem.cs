/*
 * A stored server entry that XmlStorage reads and writes. The attributes map each item to a
 * "Server" node in a "Servers" list under a "Storage" root, with UniqueID as the key stored as an
 * attribute. A new instance gets a fresh Guid and image index -1, which is also the stored
 * default.
 */
using System;
using DordaTro.DataStorage;

namespace DordaTro.Dialogs.Data
{
    /// <summary>
    /// A stored server of a bank file: its provider invariant name and connection string.
    /// </summary>
    [XmlStorageType(RootNodeName = "Storage", ListNodeName = "Servers", ItemNodeName = "Server")]
    public class ServerItem
    {
        public ServerItem()
        {
            // A new Guid for every instance gives each newly created server its own key value.
            UniqueID = Guid.NewGuid();
            ImageIndex = -1;
        }

        [XmlStorageProperty(Key = true, StoreAsAttribute = true)]
        public Guid UniqueID { get; set; }

        [XmlStorageProperty]
        public string Name { get; set; }

        [XmlStorageProperty]
        public string Description { get; set; }

        [XmlStorageProperty]
        public string Factory { get; set; }

        [XmlStorageProperty]
        public string ConnectionString { get; set; }

        [XmlStorageProperty(DefaultValue = -1)]
        public int ImageIndex { get; set; }

        public override string ToString()
        {
            // For example, Name "Main" with Description "test" shows as "Main (test)". A null or
            // empty description shows the name alone.
            return string.IsNullOrEmpty(Description) ? Name : string.Format("{0} ({1})", Name, Description);
        }
    }
}
