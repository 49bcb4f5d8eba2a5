/*
 * Caches XML storage metadata for one type: its XmlStorageTypeAttribute plus every public property
 * and field marked with XmlStoragePropertyAttribute. The constructor reads the type attribute and
 * collects the marked members by name, attaching each member's reflection info to its attribute.
 * It then builds a list of those attributes ordered by priority. The sorted list is a snapshot, so
 * after a Priority is changed, UpdateSortedPropertyAttributes must be called again. CanHaveStorage
 * lets callers test a type before constructing one of these.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace DordaTro.DataStorage
{
    /// <summary>
    /// Contains storage information about 1 type - properties and fields attributes.
    /// </summary>
    public class XmlTypeStorage
    {
        private Type type;
        private XmlStorageTypeAttribute storageAttribute;
        private Dictionary<string, XmlStoragePropertyAttribute> propertyAttributes;
        private List<XmlStoragePropertyAttribute> sortedPropertyAttributes;

        public XmlTypeStorage(Type type)
        {
            // Must be assigned before GetStorageProperties runs, because that method reads the
            // field rather than taking a parameter.
            this.type = type;
            // Unlike the member scan, a missing type attribute does not throw here; Attribute then
            // simply returns null.
            storageAttribute = GetStorageAttribute(type);
            propertyAttributes = GetStorageProperties();
            UpdateSortedPropertyAttributes();
        }

        public static bool CanHaveStorage(Type type)
        {
            XmlStorageTypeAttribute att = System.Attribute.GetCustomAttribute(
                type, typeof(XmlStorageTypeAttribute)) as XmlStorageTypeAttribute;
            return att != null;
        }

        private static XmlStorageTypeAttribute GetStorageAttribute(Type t)
        {
            XmlStorageTypeAttribute storageAttribute =
                System.Attribute.GetCustomAttribute(t, typeof(XmlStorageTypeAttribute))
                as XmlStorageTypeAttribute;
            return storageAttribute;
        }

        private Dictionary<string, XmlStoragePropertyAttribute> GetStorageProperties()
        {
            if (type == null)
            {
                throw new ArgumentException("Type is not specified.");
            }
            Dictionary<string, XmlStoragePropertyAttribute> storageProperties =
                new Dictionary<string, XmlStoragePropertyAttribute>();

            XmlStoragePropertyAttribute storageAttribute;

            //properties
            PropertyInfo[] propInfos = type.GetProperties();
            foreach (PropertyInfo propInfo in propInfos)
            {
                storageAttribute = System.Attribute.GetCustomAttribute(
                    propInfo, typeof(XmlStoragePropertyAttribute)) as XmlStoragePropertyAttribute;
                if (storageAttribute != null)
                {
                    storageAttribute.SetMember(propInfo);
                    // Keys are member names; properties are added before fields, so a later entry
                    // with the same name replaces an earlier one.
                    storageProperties[propInfo.Name] = storageAttribute;
                }
            }
            FieldInfo[] fldInfos = type.GetFields();

            //fields
            foreach (FieldInfo fldInfo in fldInfos)
            {
                storageAttribute = System.Attribute.GetCustomAttribute(
                    fldInfo, typeof(XmlStoragePropertyAttribute)) as XmlStoragePropertyAttribute;
                if (storageAttribute != null)
                {
                    storageAttribute.SetMember(fldInfo);
                    storageProperties[fldInfo.Name] = storageAttribute;
                }
            }
            return storageProperties;
        }

        /// <summary>
        /// Priority is always clamped to 1 to 100, so the subtraction stays within -99 to 99 and
        /// cannot overflow. For example, a key (10) against a regular member (50) gives -40,
        /// placing the key first.
        /// </summary>
        private static int Compare(XmlStoragePropertyAttribute one, XmlStoragePropertyAttribute two)
        {
            if (one == null && two == null)
                return 0;

            // если один из null (но не оба), то null < не null
            if (one == null)
                return -1;

            // Null handling orders nulls first, though the dictionary only ever receives non-null
            // attributes.
            if (two == null)
                return 1;

            // integer values
            return one.Priority - two.Priority;
        }

        /// <summary>
        /// Rebuilds the list from scratch from the current dictionary values, so it also picks up
        /// any entries added to PropertyAttributes since the last call.
        /// </summary>
        public void UpdateSortedPropertyAttributes()
        {
            sortedPropertyAttributes = new List<XmlStoragePropertyAttribute>();
            sortedPropertyAttributes.AddRange(propertyAttributes.Values);
            // List.Sort is not stable, so members with equal priority may come out in any order.
            sortedPropertyAttributes.Sort(Compare);
        }

        public Type Type
        {
            get { return type; }
        }

        public XmlStorageTypeAttribute Attribute
        {
            get { return storageAttribute; }
        }

        public Dictionary<string, XmlStoragePropertyAttribute> PropertyAttributes
        {
            get { return propertyAttributes; }
        }

        public List<XmlStoragePropertyAttribute> SortedPropertyAttributes
        {
            get { return sortedPropertyAttributes; }
        }
    }//class XmlTypeStorage
}
