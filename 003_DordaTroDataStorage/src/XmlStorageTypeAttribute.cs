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
        /// The node names are left null unless set in the attribute usage.
        /// </summary>
        private string rootNodeName;
        private string listNodeName;
        private string itemNodeName;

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
