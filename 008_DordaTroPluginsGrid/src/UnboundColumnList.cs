/*
 * List of Column objects with a case-insensitive lookup by name that returns the first match or
 * null.
 */
using System;
using System.Collections.Generic;
using DordaTro.SqlScript.Parsers.PythiaScript;
namespace DordaTro.Plugins.Grid
{
	public class UnboundColumnList : List<Column>
	{
		public Column this[string name]
		{
			get 
			{
				foreach (Column unboundColumn in this)
				{
					if (String.Compare(unboundColumn.Name, name, true) == 0)
						return unboundColumn;
				}
				return null;
			}
			set
			{
				for (int index = 0; index < this.Count; index++)
				{
					if (String.Compare(this[index].Name, name, true) == 0)
					{
						// Null deletes the first match; a non-null value replaces it, or is
						// appended when nothing matched.
						if (value == null)
							this.RemoveAt(index);
						else
							this[index] = value;
						return;
					}
				}
				if (value != null)
					this.Add(value);
			}
		}
	}
}
