/*
 * Extends a list of format conditions with a name indexer whose get returns the first
 * case-insensitive name match, or null if none matches.
 */
using System.Collections.Generic;

namespace DordaTro.Plugins.Grid
{
	public class PythiaFormatConditionList: List<PythiaFormatCondition>
	{
		public PythiaFormatCondition this[string name]
		{
			get 
			{
				foreach (PythiaFormatCondition condition in this)
				{
					if (string.Compare(condition.Name, name, true) == 0)
						return condition;
				}

				return null;
			}
			// Set replaces the first match, removes it when value is null, or appends a non-null
			// value when nothing matches.
			set
			{
				for (int i = 0; i < this.Count; i++ )
				{
					PythiaFormatCondition item = this[i];

					if (string.Compare(item.Name, name, true) == 0)
					{
						if (value != null)
							this[i] = value;
						else
							RemoveAt(i);

						return;
					}
				}

				if (value != null)
					this.Add(value);
			}
		}
	}
}
