/*
 * A list of Property items with case-insensitive lookup by name, skipping null entries. Reading
 * returns the first match from the front, or null if there is none. Writing either leaves the list
 * as it is, replaces an entry or appends.
 */
using System.Collections.Generic;

namespace DordaTro.SqlScript.Parsers.PythiaScript
{
    public class ScriptProperties : List<Property>
    {
        public Property this[string name]
        {
            get
            {
                foreach (var item in this)
                    if (item != null && string.Compare(item.Name, name, true) == 0)
                        return item;
                return null;
            }
            set
            {
                if (Count == 0)
                {
                    Add(value);
                    return;
                }

                // Scans from the end, so with duplicates the setter and getter hit different
                // entries. Given entries A named "x" and B named "X", setting ["x"] replaces B
                // while reading ["x"] still returns A.
                for (var i = Count - 1; i >= 0; i--)
                {
                    if (this[i] == value)
                        return;
                    if (this[i] != null && string.Compare(this[i].Name, name, true) == 0)
                    {
                        this[i] = value;
                        return;
                    }
                }

                Add(value);
            }
        }

    }
}
