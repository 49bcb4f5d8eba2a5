/*
 * Marks a property or field for XML storage and carries its key flag, attribute-or-element choice,
 * default value, list item name and ordering priority. The member it decorates is not known to an
 * attribute, so XmlTypeStorage attaches it later through the internal SetMember.
 */
using System;
using System.Reflection;
using System.ComponentModel;

namespace DordaTro.DataStorage
{
    public class XmlStoragePropertyAttribute : Attribute
    {
        /// <summary>
        /// Stays null until XmlTypeStorage calls SetMember during its member scan.
        /// </summary>
        MemberInfo member;//reference to property or field
        bool key;
        bool storeAsAttribute;
        object defaultValue;
        /// <summary>
        /// Used as the child element name for list members unless the usage sets another name.
        /// </summary>
        string listItemName = "Item";
        int priority;

        public bool Key
        {
            get { return key; }
            set { key = value; }
        }

        internal MemberInfo GetMember()
        {
            return member;
        }

        internal void SetMember(MemberInfo value)
        {
            member = value;
        }

        public bool StoreAsAttribute
        {
            get { return storeAsAttribute; }
            set { storeAsAttribute = value; }
        }

        public object DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value; }
        }

        public string ListItemName
        {
            get { return listItemName; }
            set { listItemName = value; }
        }

        /// <summary>
        /// Property priority in range 1 - 100. Less value is higher priority.
        /// <br/>Default is 10 for keys and 50 for regular properties and fields.
        /// </summary>
        [Description("Property priority in range 1 - 100. Less value is higher priority.\r\n"
            + "Default is 10 for keys and 50 for regular properties and fields.")]
        public int Priority
        {
            get
            {
                // Any value outside 1 to 100, including the unset 0, falls back to a default. For
                // example, an unset key reports 10, and a regular member set to 150 reports 50.
                if ( priority < 1
                    || priority > 100 )
                {
                    return Key ? 10 : 50;
                }
                return priority;
            }
            set { priority = value; }
        }
    }//class XmlStoragePropertyAttribute
}
