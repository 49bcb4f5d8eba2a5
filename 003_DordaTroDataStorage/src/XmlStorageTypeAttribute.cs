using System;

namespace DordaTro.DataStorage
{
    /// <summary>
    /// Marks a class or interface as XML-storable; XmlTypeStorage.CanHaveStorage checks only that
    /// this attribute is present.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class)]
    public class XmlStorageTypeAttribute : Attribute
    {
        /// <summary>
        /// The node names are "Root", "List" and "Item" unless set in the attribute usage.
        /// </summary>
        private string rootNodeName = "Root";
        private string listNodeName = "List";
        private string itemNodeName = "Item";

        public string RootNodeName
        {
            get { return rootNodeName; }
            set { rootNodeName = value; }
        }

        public string ListNodeName
        {
            get { return listNodeName; }
            set { listNodeName = value; }
        }

        public string ItemNodeName
        {
            get { return itemNodeName; }
            set { itemNodeName = value; }
        }
    }//class XmlStorageTypeAttribute
}
